/*
 * Shows or hides an alarm object using trigger contacts and two shared static values. The trigger
 * callbacks keep trigP and trigS for colliders tagged Player and Spoks. Each frame, Update copies
 * Pirksanas.SensorUp and Pogas.nodzest and sets the alarm by sensor level. Start hides the alarm,
 * so it begins off.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckPc : MonoBehaviour
{
	public GameObject alarm;

	public bool played;

	public bool trigS;

	public bool trigP;

	public int SensorUp;

	public bool dzests;

	public AudioClip alarmSound;

	public virtual void Start()
	{
		trigS = false;
		trigP = false;
		alarm.gameObject.SetActive(false);
	}

	/// <summary>
	/// Both flags follow whichever collider entered last, so an entering object with any other tag
	/// clears both flags, even while a tagged one is still inside.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			trigP = true;
		}
		else
		{
			trigP = false;
		}
		if (other.tag == "Spoks")
		{
			trigS = true;
		}
		else
		{
			trigS = false;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			trigP = false;
		}
		if (other.tag == "Spoks")
		{
			trigS = false;
		}
	}

	public virtual void Update()
	{
		SensorUp = Pirksanas.SensorUp;
		dzests = Pogas.nodzest;
		if (dzests)
		{
			alarm.gameObject.SetActive(false);
		}
		if (SensorUp == 0)
		{
			alarm.gameObject.SetActive(false);
		}
		// The checks run in order and the later ones win within a frame, so nodzest is overridden
		// at levels 2 and 3. Level 1 only ever turns the alarm on, level 2 follows either flag,
		// and level 3 follows trigS alone.
		if (SensorUp == 1 && (trigS || trigP))
		{
			alarm.gameObject.SetActive(true);
		}
		if (SensorUp == 2 && (trigS || trigP))
		{
			alarm.gameObject.SetActive(true);
		}
		else if (SensorUp == 2)
		{
			alarm.gameObject.SetActive(false);
		}
		if (SensorUp == 3 && trigS)
		{
			alarm.gameObject.SetActive(true);
		}
		else if (SensorUp == 3)
		{
			alarm.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Once started with StartCoroutine, it hides the alarm after ten seconds.
	/// </summary>
	public virtual System.Collections.IEnumerator removeovertime()
	{
		yield return new WaitForSeconds(10f);
		alarm.gameObject.SetActive(false);
	}
}
