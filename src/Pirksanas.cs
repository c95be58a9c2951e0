/*
 * Runs the in-game shop and the level-select panel. Level buttons call LVL1–LVL20 to pick a
 * starting level and hide the panel. Upgrade buttons call the Gun, Sensor and Armor methods to set
 * a tier and deduct its price from ScoreSystem.myScore. Tiers and panel flags are static, so
 * Pogas, ScoreSystem and every instance share one copy. Update polls LvlOpen and ShopOpen each
 * frame to refresh the buttons, a trigger zone shows the menu button while the player is inside,
 * and Save and Load move the three tiers through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Pirksanas : MonoBehaviour
{
	/// <summary>
	/// Current upgrade tiers. The buttons below set GunUp in 0–6, SensorUp in 0–3 and ArmorUp in
	/// 0–4, and ScoreSystem resets ArmorUp to 0 when armor drops below zero.
	/// </summary>
	public static int GunUp = 0;
	public static int SensorUp = 0;
    public static int ArmorUp = 0;
    /// <summary>
    /// Pogas.Menu sets this to 1 or 0, and while it is 1, Update refreshes the shop buttons every
    /// frame.
    /// </summary>
    public static int ShopOpen;
    public static int Shop = 1;
    /// <summary>
    /// Starts at 1 so the level buttons refresh from the first frame. Each LVL method and
    /// Pogas.LVLClose set it to 0, and Pogas.LVLOpen sets it back to 1.
    /// </summary>
    public static int LvlOpen = 1;

    public GameObject Guns;
    public GameObject Sensori;
    public GameObject Armori;
    public GameObject pirksanasPogas;

    public GameObject MenuPoga;
    public GameObject SavePoga;
    public GameObject Flangs;
    //level poss

    public GameObject LevelB1;
    public GameObject LevelB2;
    public GameObject LevelB3;
    public GameObject LevelB4;
    public GameObject LevelB5;
    public GameObject LevelB6;
    public GameObject LevelB7;
    public GameObject LevelB8;
    public GameObject LevelB9;
    public GameObject LevelB10;

    public GameObject LevelB11;
    public GameObject LevelB12;
    public GameObject LevelB13;
    public GameObject LevelB14;
    public GameObject LevelB15;
    public GameObject LevelB16;
    public GameObject LevelB17;
    public GameObject LevelB18;
    public GameObject LevelB19;
    public GameObject LevelB20;

    public GameObject GunB0;
    public GameObject GunB1;
    public GameObject GunB2;
    public GameObject GunB3;
    public GameObject GunB4;
    public GameObject GunB5;
    public GameObject GunB6;

    public GameObject SensorUpB1;
    public GameObject SensorUpB2;
    public GameObject SensorUpB3;

    public GameObject ArmorUpB1;
    public GameObject ArmorUpB2;
    public GameObject ArmorUpB3;
    public GameObject ArmorUpB4;

    public bool palaists = false;
    public int ir;
    public GameObject LVLPanel;

    public AudioSource Click;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The two checks are independent, so the level buttons and the shop buttons both refresh
        // in the same frame when both flags are 1.
        if (LvlOpen == 1)
        {
            PoguUpdate();
        }

        if (ShopOpen == 1)
        {
            ShopPoguUpdate();
        }
    }

    /// <summary>
    /// Records level 1 in laiks.LevelUp, sets laiks.Loads to 1 and laiks.Diena to 0, hides the
    /// panel and clears LvlOpen. LVL2 through LVL20 repeat these steps with their own number.
    /// </summary>
    public void LVL1()
    {
        laiks.LevelUp = 1;
        LVLPanel.gameObject.SetActive(false);
        // Hiding the panel alone is not enough, because Update reads only this static flag to
        // decide whether to keep refreshing the level buttons.
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        // Every button in this class plays the same click sound through the AudioSource on Click.
        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL2()
    {
        laiks.LevelUp = 2;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL3()
    {
        laiks.LevelUp = 3;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL4()
    {
        laiks.LevelUp = 4;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL5()
    {
        laiks.LevelUp = 5;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL6()
    {
        laiks.LevelUp = 6;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL7()
    {
        laiks.LevelUp = 7;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL8()
    {
        laiks.LevelUp = 8;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL9()
    {
        laiks.LevelUp = 9;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL10()
    {
        laiks.LevelUp = 10;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL11()
    {
        laiks.LevelUp = 11;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL12()
    {
        laiks.LevelUp = 12;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL13()
    {
        laiks.LevelUp = 13;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }
    public void LVL14()
    {
        laiks.LevelUp = 14;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL15()
    {
        laiks.LevelUp = 15;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }
    public void LVL16()
    {
        laiks.LevelUp = 16;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL17()
    {
        laiks.LevelUp = 17;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL18()
    {
        laiks.LevelUp = 18;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    public void LVL19()
    {
        laiks.LevelUp = 19;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }
    public void LVL20()
    {
        laiks.LevelUp = 20;
        LVLPanel.gameObject.SetActive(false);
        LvlOpen = 0;
        laiks.Loads = 1;
        laiks.Diena = 0;

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
    }

    /// <summary>
    /// Returns to the base gun for free, because the zero deduction leaves the score unchanged.
    /// </summary>
    public void Gun0()
	{
		GunUp = 0;
		ScoreSystem.myScore -= 0;

		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	/// <summary>
	/// GunUp has just been set to 1, so the test always passes. The 200 is taken on every click,
	/// whatever the previous tier was.
	/// </summary>
	public void Gun1()
	{
		GunUp = 1;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 0)
		{
		ScoreSystem.myScore -= 200;
		}
	}
	/// <summary>
	/// Same pattern as Gun1 at 300. Prices for tiers 1–6 run 200, 300, 400, 500, 700 and 1000.
	/// </summary>
	public void Gun2()
	{
		GunUp = 2;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 1)
		{
			ScoreSystem.myScore -= 300;
		}
	}
	public void Gun3()
	{
		GunUp = 3;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 2)
		{
			ScoreSystem.myScore -= 400;
		}
	}
	public void Gun4()
	{
		GunUp = 4;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 3)
		{
			ScoreSystem.myScore -= 500;
		}
	}
	public void Gun5()
	{
		GunUp = 5;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 4)
		{
			ScoreSystem.myScore -= 700;
		}
	}
	public void Gun6()
	{
		GunUp = 6;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (GunUp > 5)
		{
			ScoreSystem.myScore -= 1000;
		}
	}

	/// <summary>
	/// Sensor tiers cost 100, 300 and 600. Sensor0 drops back to tier 0 with no charge and no
	/// refund.
	/// </summary>
	public void Sensor0()
	{
		SensorUp = 0;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	/// <summary>
	/// The deduction comes before the tier is set, but the order has no effect because nothing in
	/// between reads either value.
	/// </summary>
	public void Sensor1()
	{
		ScoreSystem.myScore -= 100;
		SensorUp = 1;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Sensor2()
	{
		ScoreSystem.myScore -= 300;
		SensorUp = 2;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Sensor3()
	{
		ScoreSystem.myScore -= 600;
		SensorUp = 3;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	/// <summary>
	/// Buying the same tier again adds 10 armor for 100 points. Buying from a different tier
	/// switches ArmorUp to 1 and restarts armor at 10. Example: ArmorUp 3 with Armor 25 becomes
	/// ArmorUp 1, Armor 10, and the score drops by 100.
	/// </summary>
	public void Armor1()
	{
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if(ArmorUp == 1)
		{
			ScoreSystem.Armor += 10;
			ScoreSystem.myScore -= 100;
            return;
		}
		ArmorUp = 1;
        // Zeroing before adding 10 means armor built up under another tier is not carried over.
        ScoreSystem.Armor = 0;
        ScoreSystem.Armor += 10;
		ScoreSystem.myScore -= 100;
	}
	/// <summary>
	/// Same logic as Armor1 at tier 2 for 150 per purchase. Armor3 charges 200 and Armor4 charges
	/// 300.
	/// </summary>
	public void Armor2()
	{
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (ArmorUp ==2)
		{
			ScoreSystem.Armor += 10;
			ScoreSystem.myScore -= 150;
			return;
        }
			ArmorUp = 2;
        ScoreSystem.Armor = 0;
        ScoreSystem.Armor += 10;
		ScoreSystem.myScore -= 150;
	}
	public void Armor3()
    {
        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
        if (ArmorUp == 3)
        {
            ScoreSystem.Armor += 10;
            ScoreSystem.myScore -= 200;
            return;
        }
        ArmorUp = 3;
        ScoreSystem.Armor = 0;
        ScoreSystem.Armor += 10;
        ScoreSystem.myScore -= 200;
    }
    public void Armor4()
    {
        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();
        if (ArmorUp == 4)
        {
            ScoreSystem.Armor += 10;
            ScoreSystem.myScore -= 300;
            return;
        }
        ArmorUp = 4;
        ScoreSystem.Armor = 0;
        ScoreSystem.Armor += 10;
        ScoreSystem.myScore -= 300;
    }
    /// <summary>
    /// Only colliders tagged Player count. Entering the zone shows the menu button and hides
    /// Flangs.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            MenuPoga.gameObject.SetActive(true);
            Flangs.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Leaving the zone also hides the purchase buttons. ShopOpen is left as it was, so Update
    /// keeps refreshing the shop buttons while it is still 1.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            MenuPoga.gameObject.SetActive(false);
            pirksanasPogas.gameObject.SetActive(false);
            Flangs.gameObject.SetActive(true);
        }
    }
   
    /// <summary>
    /// Writes the three static tiers under fixed keys.
    /// </summary>
    public void Save()
	{
		PlayerPrefs.SetInt("MyGun", Pirksanas.GunUp);
		PlayerPrefs.SetInt("MyArmor", Pirksanas.ArmorUp);
		PlayerPrefs.SetInt("MySensor", Pirksanas.SensorUp);
	}
	/// <summary>
	/// GetInt without a default returns 0 for a missing key, so on a first run every tier loads as
	/// 0.
	/// </summary>
	public void Load()
	{
		Pirksanas.GunUp = PlayerPrefs.GetInt("MyGun");
		Pirksanas.ArmorUp = PlayerPrefs.GetInt("MyArmor" );
		Pirksanas.SensorUp = PlayerPrefs.GetInt("MySensor");
	}
}
