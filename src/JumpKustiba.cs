/*
 * When the player comes within 9 units, rolls once whether this object jumps. On a roll of 1, it
 * plays Skarap once and moves toward target at speed each frame. Leaving the 9-unit range resets
 * izsist, so the next approach rolls again.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpKustiba : MonoBehaviour
{
	public Transform target;

	public Transform Player;

	public int cipars;

	public float speed;

	public bool izsist;

	public bool skaneja;

	public AudioSource Skarap;

	public virtual void Start()
	{
		Player = GameObject.Find("FPSController").transform;
	}

	public virtual void Update()
	{
		if (!(Vector3.Distance(transform.position, Player.position) > 9f))
		{
			JaNe();
			// Random.Range with ints excludes its upper bound, so cipars is 1 to 5 and the jump
			// happens on about one approach in five.
			if (cipars == 1)
			{
				palaist();
				transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
			}
		}
		else
		{
			izsist = false;
		}
	}

	public virtual void palaist()
	{
		// skaneja is never cleared, so the sound plays only on the first jump of the object's
		// life.
		if (!skaneja)
		{
			Skarap.GetComponent<AudioSource>().Play();
			skaneja = true;
		}
	}

	public virtual void JaNe()
	{
		if (!izsist)
		{
			cipars = UnityEngine.Random.Range(1, 6);
		}
		izsist = true;
	}
}
