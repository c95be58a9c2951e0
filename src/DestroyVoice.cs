/*
 * Start runs as a coroutine that destroys the object three seconds after it appears.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyVoice : MonoBehaviour
{
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
	}
}
