/*
 * When an object tagged Player touches the coin, it adds 10 to ScoreSystem.myScore, plays
 * CoinSound at the coin's position and destroys the coin.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinPickup : MonoBehaviour
{
	public AudioClip CoinSound;

	public virtual void OnTriggerEnter(Collider info)
	{
		if (info.tag == "Player")
		{
			ScoreSystem.myScore += 10;
			AudioSource.PlayClipAtPoint(CoinSound, transform.position);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
