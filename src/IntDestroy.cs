/*
 * Start waits Noilgums seconds, a whole number from the inspector, then destroys the object, so 0
 * removes it after the first wait.
 */
using System;
using UnityEngine;

[Serializable]
public class IntDestroy : MonoBehaviour
{
	public int Noilgums;

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(Noilgums);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
	}
}
