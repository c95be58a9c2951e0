/*
 * Moves an enemy toward the player, with health counted in hits from colliders tagged Gun. It
 * shows a health label while the player is within MaxDist. Once it first reaches MinDist, Minus
 * drains one point of ScoreSystem.dziviba per second while ieksa holds. At zero health it adds 50
 * to the score and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyMove : MonoBehaviour
{
	/// <summary>
	/// Must be set in the inspector, because Start does not look it up and OnGUI and Update use it
	/// every frame.
	/// </summary>
	public Transform Player;

	public int MoveSpeed = 4;

	public int MinDist = 5;

	public int MaxDist = 10;

	public GameObject gun;

	public bool ieksa;

	public bool bija;

	public int dzivibas = 4;

	public GUISkin guiSkin;

	public virtual void OnGUI()
	{
		if (!(Vector3.Distance(transform.position, Player.position) > MaxDist))
		{
			GUI.skin = guiSkin;
			GUI.Label(new Rect(Screen.width / 2 - 20, 400f, 200f, 30f), "Shauj! Dzivibas: " + dzivibas);
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Kill();
		transform.LookAt(Player);
		// The enemy moves only between MinDist and MaxDist, so it stops once it gets closer than
		// MinDist. Past MaxDist it only turns to face the player.
		if (!(Vector3.Distance(transform.position, Player.position) > MaxDist) && !(Vector3.Distance(transform.position, Player.position) < MinDist))
		{
			transform.position = transform.position + transform.forward * MoveSpeed * Time.deltaTime;
			ieksa = false;
			if (!(Vector3.Distance(transform.position, Player.position) > MinDist))
			{
				ieksa = true;
				if (!bija)
				{
					InvokeRepeating("Minus", 0f, 1f);
					bija = true;
				}
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Each entry by a Gun-tagged collider costs exactly one point, so the default of 4 needs
		// four separate hits.
		if (other.tag == "Gun")
		{
			dzivibas--;
		}
	}

	public virtual void Kill()
	{
		if (dzivibas <= 0)
		{
			ScoreSystem.myScore += 50;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Minus()
	{
		if (ieksa)
		{
			ScoreSystem.dziviba--;
		}
	}
}
