/*
 * Drives a slow-creeping enemy that speeds up within MaxDist. Raising Pogas.iesists within
 * KillDist hits it for 10, 20 or 40 by Pirksanas.GunUp. While it is within MinDist, it drains the
 * player once per second by Pirksanas.ArmorUp. At zero health it spawns Next, adds 50 to the score
 * and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyMove2 : MonoBehaviour
{
	public Transform Player;

	public int MoveSpeed = 2;

	public int MinDist = 1;

	public int MaxDist = 7;

	public int KillDist = 6;

	public bool bija;

	public bool ieksa;

	public int dzivibas = 100;

	public int GunUp;

	public int ArmorUp;

	public GameObject Next;

	public GUISkin guiSkin;

	public virtual void OnGUI()
	{
		if (!(Vector3.Distance(transform.position, Player.position) > KillDist))
		{
			GUI.skin = guiSkin;
			GUI.Label(new Rect(Screen.width / 2 - 20, 400f, 200f, 30f), "Buries! Dzivibas: " + dzivibas);
		}
	}

	public virtual void Start()
	{
		Player = GameObject.Find("FPSController").transform;
	}

	public virtual void Update()
	{
		GunUp = Pirksanas.GunUp;
		ArmorUp = Pirksanas.ArmorUp;
		Kill();
		transform.LookAt(Player);
		// The 0.2 units per second creep runs every frame at any distance, on top of the faster
		// MoveSpeed inside the band.
		transform.position = transform.position + transform.forward * 0.2f * Time.deltaTime;
		// Clearing iesists here means one raised flag damages one enemy. GunUp values above 2 deal
		// no damage. With GunUp 2, the default 100 health falls in three hits (100, 60, 20, −20).
		if (Vector3.Distance(transform.position, Player.position) <= KillDist && Pogas.iesists)
		{
			Pogas.iesists = false;
			if (GunUp == 0)
			{
				dzivibas -= 10;
			}
			if (GunUp == 1)
			{
				dzivibas -= 20;
			}
			if (GunUp == 2)
			{
				dzivibas -= 40;
			}
		}
		if (!(Vector3.Distance(transform.position, Player.position) > MaxDist) && !(Vector3.Distance(transform.position, Player.position) < MinDist))
		{
			transform.position = transform.position + transform.forward * MoveSpeed * Time.deltaTime;
			ieksa = false;
			if (!(Vector3.Distance(transform.position, Player.position) > MinDist))
			{
				// ieksa becomes true only when the MoveSpeed step ends at MinDist or closer. Once
				// Minus is scheduled, bija keeps it from being scheduled again.
				ieksa = true;
				if (!bija)
				{
					InvokeRepeating("Minus", 0f, 1f);
					bija = true;
				}
			}
		}
	}

	public virtual void Kill()
	{
		if (dzivibas <= 0)
		{
			// Next is instantiated with no position or parent, so it appears at its prefab's own
			// transform.
			UnityEngine.Object.Instantiate(Next);
			ScoreSystem.myScore += 50;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Minus()
	{
		if (ieksa)
		{
			// The total stays 20 per second, and each tier moves 4 of it from health to Armor. For
			// example, tier 2 takes 12 health and 8 armor. ArmorUp above 3 costs nothing.
			if (ArmorUp == 0)
			{
				ScoreSystem.dziviba -= 20;
			}
			if (ArmorUp == 1)
			{
				ScoreSystem.dziviba -= 16;
				ScoreSystem.Armor -= 4;
			}
			if (ArmorUp == 2)
			{
				ScoreSystem.dziviba -= 12;
				ScoreSystem.Armor -= 8;
			}
			if (ArmorUp == 3)
			{
				ScoreSystem.dziviba -= 8;
				ScoreSystem.Armor -= 12;
			}
		}
	}
}
