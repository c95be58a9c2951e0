/*
 * Plays the attached AudioSource when this object's trigger meets a collider named or tagged
 * Floor.
 */
using System;
using UnityEngine;

[Serializable]
public class ImpactAudio : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.name == "Floor" || hit.gameObject.tag == "Floor")
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
