using UnityEngine;

/// <summary>
/// Turns this object to face Player every frame. Player must be assigned, or Update throws.
/// </summary>
public class SensLampa : MonoBehaviour
{
    public Transform Player;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(Player);
    }
}
