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
		// Starting a coroutine every frame is harmless once the collider is off, because Off then
		// returns immediately.
		StartCoroutine(Off());
	}

	public virtual System.Collections.IEnumerator Off()
	{
		bool flag = true;
		if (GetComponent<Collider>().enabled == flag)
		{
			yield return new WaitForSeconds(0.1f);
			GetComponent<Collider>().enabled = false;
		}
	}
}
