/*
 * Swings a door about its Y axis between its starting rotation and DoorOpenAngle degrees past it.
 * A click within 4 units of Player flips enter and plays the open or close sound. Update then
 * eases the rotation toward the chosen target each frame and mirrors the state in open.
 */
using System;
using UnityEngine;

[Serializable]
public class Durvis : MonoBehaviour
{
	public float smooth = 2.6f;

	public float DoorOpenAngle = 90f;

	public bool enter;

	public bool open;

	public Transform Player;

	public AudioSource Atvert;

	public AudioSource Aizvert;

	private Vector3 defaultRot;

	private Vector3 openRot;

	public virtual void Start()
	{
		defaultRot = transform.eulerAngles;
		// Both targets are fixed at Start, so changing DoorOpenAngle later has no effect.
		openRot = new Vector3(defaultRot.x, defaultRot.y + DoorOpenAngle, defaultRot.z);
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!(Vector3.Distance(transform.position, Player.position) > 4f))
		{
			if (!enter)
			{
				enter = true;
				Atvert.GetComponent<AudioSource>().Play();
			}
			else
			{
				enter = false;
				Aizvert.GetComponent<AudioSource>().Play();
			}
		}
	}

	public virtual void Update()
	{
		if (enter)
		{
			// Each frame closes a Time.deltaTime * smooth share of the remaining gap. At 60 fps
			// that is 2.6 / 60 ≈ 4%, so the door eases in and never quite lands on the target.
			transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, openRot, Time.deltaTime * smooth);
			open = true;
		}
		else
		{
			transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, defaultRot, Time.deltaTime * smooth);
			open = false;
		}
	}
}
