using UnityEngine;
using UnityEngine.UI;

public class Svece : MonoBehaviour
{
    public Transform Player;
    public int MinDist = 2;
    public bool ieksa;
    public int ID;



    // Use this for initialization
    void Start()
    {
        // Looks up the player by the object name "FPSController". Renaming that object breaks the
        // lookup.
        Player = GameObject.Find("FPSController").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // ieksa is true while the player is within MinDist.
        if (!(Vector3.Distance(transform.position, Player.position) < MinDist))
        {
            ieksa = false;
            if (!(Vector3.Distance(transform.position, Player.position) > MinDist))
            {
                ieksa = true;
            }
        }
        else
        {
            ieksa = true;
        }
    }

    /// <summary>
    /// Nothing here disables the candle after collection. Every accepted click adds 400 score and
    /// another candle.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        if (ieksa == true)
        {
            ScoreSystem.myScore += 400;
            ScoreSystem.SvecesSkaits++;
            LapaLoad.CheckSveces = ID;
        }
    }
}
