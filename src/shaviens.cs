/*
 * Moves this object forward at one unit per second. Once it is at least 6 units from Player, it
 * spawns a saviens copy and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class shaviens : MonoBehaviour
{
    public Transform Player;
    public GameObject saviens;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.transform.position = this.transform.position + this.transform.forward * Time.deltaTime;
        // The check runs after the move, so an object placed 6 or more units away is replaced on
        // its first frame.
        if (Vector3.Distance(this.transform.position, this.Player.position) < 6f)
            return;
        UnityEngine.Object.Instantiate(this.saviens);
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public virtual void Main()
    {
    }
}
