/*
 * Turns off this object's collider about 0.1 s after something enables it. Update starts a new Off
 * coroutine every frame. Each one that finds the collider enabled waits 0.1 s and disables it, so
 * several may overlap and finish together.
 */
using System;
using UnityEngine;

[Serializable]
public class Gun : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		StartCoroutine(Off());
	}

	public virtual System.Collections.IEnumerator Off()
	{
		if (GetComponent<Collider>().enabled)
		{
			yield return new WaitForSeconds(0.1f);
			GetComponent<Collider>().enabled = false;
		}
	}
}
