/*
 * Turns this object every frame to face the object named FPSController, which is looked up once in
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class tree : MonoBehaviour
{
    public Transform Player;

    public virtual void Start() => this.Player = GameObject.Find("FPSController").transform;

    public virtual void Update() => this.transform.LookAt(new Vector3(this.Player.transform.position.x, this.Player.transform.position.y, this.Player.transform.position.z));

    public virtual void Main()
    {
    }
}
