/*
 * Makes a collectible that works only while the player stands within MinDist. Update keeps ieksa
 * current each frame. A click in range adds 10 to the score, adds one to ScoreSystem.LapasSkaits,
 * stores ID in LapaLoad.Check and plays the pickup sound.
 */
using System;
using UnityEngine;

[Serializable]
public class Lapa : MonoBehaviour
{
	public Transform Player;

	public int MinDist = 2;

	public bool ieksa;

	public int ID;

	public AudioSource SavaksanasSkanja;

	public virtual void Start()
	{
		// Requires an object named FPSController, because Update measures distance to it every
		// frame.
		Player = GameObject.Find("FPSController").transform;
	}

	public virtual void Update()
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

	public virtual void OnMouseUpAsButton()
	{
		// The click handler does not disable or remove the object, so each further click in range
		// scores and counts again.
		if (ieksa)
		{
			ScoreSystem.myScore += 10;
			ScoreSystem.LapasSkaits++;
			LapaLoad.Check = ID;
			SavaksanasSkanja.GetComponent<AudioSource>().Play();
		}
	}
}
