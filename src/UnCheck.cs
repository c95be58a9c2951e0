/*
 * Holds spawn, block and light fields, and its trigger tests for the Player tag without acting on
 * it.
 */
using UnityEngine;

public class UnCheck : MonoBehaviour
{
    public bool spawning = true;
    public GameObject block;
    public GameObject KludaLight;


    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"){
            
        }
    }
}
