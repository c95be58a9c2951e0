/*
 * A one-shot trigger that gives the player 10 points, turns a light off for a random 3–15 seconds,
 * then spawns a block and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnCheckVecais : MonoBehaviour
{
    public bool spawning = true;
    public GameObject block;
    public GameObject KludaLight;

    // Use this for initialization
    void Start()
    {
        GetComponent<Collider>().enabled = true;
	}

    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Turning the collider off first stops a second entry from starting another run during
            // the waits.
            GetComponent<Collider>().enabled = false;
            yield return new WaitForSeconds(2);
            ScoreSystem.myScore += 10;

            KludaLight.GetComponent<Light>().enabled = false;
            yield return new WaitForSeconds(Random.Range(3f, 15f));
            KludaLight.GetComponent<Light>().enabled = true;
            Instantiate(block);

            Destroy(gameObject);
        }
    }
}
