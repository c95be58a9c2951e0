/*
 * Moves an enemy toward the player and tracks its health in dzivibas. It takes damage when
 * Pogas.iesists is raised within KillDist, and drains the player's health and armor once per
 * second while it is close. Start adds one to the laiks counter that matches ID, and Kill takes it
 * back off when dzivibas reaches 0. Damage and drain amounts come from per-tier inspector fields,
 * and Update picks the tier from the static Pirksanas.GunUp and ArmorUp values each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DevilMove : MonoBehaviour
{
	public Transform Player;

	public int UzbrukumaSpeed = 3;

	public float StandartSpeed = 0.2f;

	public int MinDist = 1;

	public int MaxDist = 7;

	public int KillDist = 6;

	public bool bija;

	[NonSerialized]
	public int ieksa;

	public int dzivibas = 100;

	public int GunUp;

	public int ArmorUp;

	public int GunUp0;

	public int GunUp1;

	public int GunUp2;

	public int GunUp3;

	public int GunUp4;

	public int GunUp5;

	public int GunUp6;

	public int KillXp = 50;

	public int ArmorUpDzi0;

	public int ArmorUpDzi1;

	public int ArmorUpDzi2;

	public int ArmorUpDzi3;

	public int ArmorUpDzi4;

	public int ArmorUpArm1;

	public int ArmorUpArm2;

	public int ArmorUpArm3;

	public int ArmorUpArm4;

	public int ID;

	public GameObject Next;

	public GUISkin guiSkin;

	public virtual void Start()
	{
		// Requires an object named FPSController in the scene, because Update dereferences Player
		// every frame.
		Player = GameObject.Find("FPSController").transform;
		if (ID == 1)
		{
			laiks.Cik1++;
		}
		if (ID == 2)
		{
			laiks.Cik2++;
		}
		if (ID == 3)
		{
			laiks.Cik3++;
		}
		if (ID == 4)
		{
			laiks.Cik4++;
		}
		if (ID == 5)
		{
			laiks.Cik5++;
		}
		if (ID == 6)
		{
			laiks.Cik6++;
		}
	}

	public virtual void Update()
	{
		// The fade keys on exact health values, so it depends on hit sizes. With GunUp1 = 20,
		// health goes 100, 80, 60, so it reaches 0.7 alpha but never sets the 0.9 or 0.8 steps.
		if (dzivibas == 90)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a = 0.9f;
			GetComponent<Renderer>().material.color = color;
		}
		if (dzivibas == 70)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a = 0.8f;
			GetComponent<Renderer>().material.color = color;
		}
		if (dzivibas == 60)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a = 0.7f;
			GetComponent<Renderer>().material.color = color;
		}
		if (dzivibas == 50)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a = 0.5f;
			GetComponent<Renderer>().material.color = color;
		}
		if (dzivibas == 30)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a = 0.2f;
			GetComponent<Renderer>().material.color = color;
		}
		GunUp = Pirksanas.GunUp;
		ArmorUp = Pirksanas.ArmorUp;
		// Kill runs before this frame's damage, so a killing hit is acted on in the next frame.
		// Destroy also lets the rest of this Update run.
		Kill();
		transform.LookAt(Player);
		transform.position = transform.position + transform.forward * StandartSpeed * Time.deltaTime;
		// Reading the flag clears it, so one raised iesists damages only the first enemy within
		// KillDist that updates. GunUp values outside 0–6 deal no damage.
		if (Vector3.Distance(transform.position, Player.position) <= KillDist && Pogas.iesists)
		{
			Pogas.iesists = false;
			if (GunUp == 0)
			{
				dzivibas -= GunUp0;
			}
			if (GunUp == 1)
			{
				dzivibas -= GunUp1;
			}
			if (GunUp == 2)
			{
				dzivibas -= GunUp2;
			}
			if (GunUp == 3)
			{
				dzivibas -= GunUp3;
			}
			if (GunUp == 4)
			{
				dzivibas -= GunUp4;
			}
			if (GunUp == 5)
			{
				dzivibas -= GunUp5;
			}
			if (GunUp == 6)
			{
				dzivibas -= GunUp6;
			}
		}
		// In the band MinDist..MaxDist, the enemy adds UzbrukumaSpeed on top of the constant
		// StandartSpeed drift. Closer than MinDist, the block is skipped and ieksa keeps its last
		// value.
		if (!(Vector3.Distance(transform.position, Player.position) > MaxDist) && !(Vector3.Distance(transform.position, Player.position) < MinDist))
		{
			transform.position = transform.position + transform.forward * UzbrukumaSpeed * Time.deltaTime;
			ieksa = 0;
			if (!(Vector3.Distance(transform.position, Player.position) > MinDist))
			{
				ieksa = 1;
				// bija ensures Minus is scheduled only once, so it then runs every second for the
				// rest of the object's life, whatever ieksa is.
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
			if (ID == 1)
			{
				laiks.Cik1--;
			}
			if (ID == 2)
			{
				laiks.Cik2--;
			}
			if (ID == 3)
			{
				laiks.Cik3--;
			}
			if (ID == 4)
			{
				laiks.Cik4--;
			}
			if (ID == 5)
			{
				laiks.Cik5--;
			}
			if (ID == 6)
			{
				laiks.Cik6--;
			}
			ScoreSystem.myScore += KillXp;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Minus()
	{
		if (ieksa == 1)
		{
			// ArmorUp 0 costs health only, tiers 1–4 split the cost between health and Armor, and
			// any other value costs nothing.
			if (ArmorUp == 0)
			{
				ScoreSystem.dziviba -= ArmorUpDzi0;
			}
			if (ArmorUp == 1)
			{
				ScoreSystem.dziviba -= ArmorUpDzi1;
				ScoreSystem.Armor -= ArmorUpArm1;
			}
			if (ArmorUp == 2)
			{
				ScoreSystem.dziviba -= ArmorUpDzi2;
				ScoreSystem.Armor -= ArmorUpArm2;
			}
			if (ArmorUp == 3)
			{
				ScoreSystem.dziviba -= ArmorUpDzi3;
				ScoreSystem.Armor -= ArmorUpArm3;
			}
			if (ArmorUp == 4)
			{
				ScoreSystem.dziviba -= ArmorUpDzi4;
				ScoreSystem.Armor -= ArmorUpArm4;
			}
		}
	}

	/// <summary>
	/// Destroys this enemy when the shared player health ScoreSystem.dziviba has reached zero or
	/// below.
	/// </summary>
	public virtual void Main()
	{
		if (ScoreSystem.dziviba <= 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
