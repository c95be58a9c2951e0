/*
 * Drives a tougher variant of the creeping enemy. It chases faster (MoveSpeed 3) but takes half
 * the gun damage (5, 10 or 20 by GunUp). In range, it drains 30 points a second split between
 * health and armor. At zero health it spawns Next, adds 50 to the score and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyMove2Red : MonoBehaviour
{
	public Transform Player;

	public int MoveSpeed = 3;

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
		transform.position = transform.position + transform.forward * 0.2f * Time.deltaTime;
		// With GunUp 2, each raised iesists removes 20, so the default 100 health takes five hits.
		// GunUp above 2 does nothing, and the flag is cleared either way.
		if (Vector3.Distance(transform.position, Player.position) <= KillDist && Pogas.iesists)
		{
			Pogas.iesists = false;
			if (GunUp == 0)
			{
				dzivibas -= 5;
			}
			if (GunUp == 1)
			{
				dzivibas -= 10;
			}
			if (GunUp == 2)
			{
				dzivibas -= 20;
			}
		}
		if (!(Vector3.Distance(transform.position, Player.position) > MaxDist) && !(Vector3.Distance(transform.position, Player.position) < MinDist))
		{
			transform.position = transform.position + transform.forward * MoveSpeed * Time.deltaTime;
			ieksa = false;
			// Minus is scheduled on the first frame the enemy ends within MinDist. It then runs
			// every second, and while ieksa is false it does nothing.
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

	public virtual void Kill()
	{
		if (dzivibas <= 0)
		{
			UnityEngine.Object.Instantiate(Next);
			ScoreSystem.myScore += 50;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Minus()
	{
		if (ieksa)
		{
			// The total stays 30 per second, and each tier shifts 6 from health to Armor. Tier 3,
			// for example, costs 12 health and 18 armor.
			if (ArmorUp == 0)
			{
				ScoreSystem.dziviba -= 30;
			}
			if (ArmorUp == 1)
			{
				ScoreSystem.dziviba -= 24;
				ScoreSystem.Armor -= 6;
			}
			if (ArmorUp == 2)
			{
				ScoreSystem.dziviba -= 18;
				ScoreSystem.Armor -= 12;
			}
			if (ArmorUp == 3)
			{
				ScoreSystem.dziviba -= 12;
				ScoreSystem.Armor -= 18;
			}
		}
	}
}
