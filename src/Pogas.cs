/*
 * Handles the in-game buttons: toggles for the light, the map, the menu and settings panels,
 * graphics and resolution options, a fire button that plays a voice line for the gun tier, and the
 * level panel. It shares state with Pirksanas through ShopOpen, LvlOpen and GunUp, which
 * Pirksanas.Update reads every frame. Two timed locks run on coroutines: nodzest clears after one
 * second and VoiceSkan after 1.5 seconds. Start records the screen size once for the resolution
 * buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pogas : MonoBehaviour
{
    /// <summary>
    /// Static, so every Pogas instance shares these. iesists stays true while the fire button is
    /// held, from Sist until SistAtlaist.
    /// </summary>
    public static bool nospiest = false;
    public static bool nodzest = false;
    public static bool iesists;

    public bool gaismaon;
    public GameObject gaisma;

    public bool karteon;
    public GameObject karte;
    public GameObject gun;
    public GameObject roka; 
    public bool rokaon;

    public bool menuon;
    public GameObject menu;
    public bool sensoron;
    public GameObject sensor;
    public bool gunson;
    public GameObject guns;
    public bool armoron;
    public GameObject armor;

    public GameObject Starts;
    public GameObject Settings;
    public bool Settingson;
    public GameObject Zhurnals;
    public AudioSource Click;

    //Voices
    public GameObject Voice0;
    public GameObject Voice1;
    public GameObject Voice2;
    public GameObject Voice3;
    public GameObject Voice4;
    public GameObject Voice5;
    public GameObject Voice6;

    //Radio
    public GameObject RadioS;
    public bool VoiceSkan;

    //Level UP
    public GameObject LvlPanel;
    public GameObject detiles;
    public int Height;
    public int Wdth;
    public int Height2;
    public int Wdth2;

    

    // Use this for initialization
    void Start()
    {
        // Read once at startup, so the full size is still available for Resolution after
        // Resolution2 has halved the screen. Example: 1920×1080 gives Wdth2 960 and Height2 540.
        Height = Screen.height;
        Wdth = Screen.width;
        Height2 = Screen.height / 2;
        Wdth2 = Screen.width / 2;
    }

    // Update is called once per frame
    void Update()
    {
      
    }

    /// <summary>
    /// gaismaon is inverted relative to the light: true means the Light component is disabled.
    /// </summary>
    public void Gaisma()
    {
        if (gaismaon == false)
        {
            gaisma.GetComponent<Light>().enabled = false;
            gaismaon = true;
        }
        else
        {
            gaisma.GetComponent<Light>().enabled = true;
            gaismaon = false;
        }
    }

    public void Gun()
    {
        gun.GetComponent<Collider>().enabled = true;
    }

    public void Karte()
    {
        if (karteon == true)
        {
            karte.gameObject.SetActive(false);
            karteon = false;
        }
        else
        {
            karte.gameObject.SetActive(true);
            karteon = true;
        }
    }
    public void izsslekt()
    {
        Application.Quit();
    }

    /// <summary>
    /// Calls are ignored while nodzest is true, so repeated clicks within one second start only one
    /// coroutine.
    /// </summary>
    public void dzest()
    {
        if (nodzest == false)
        {
            nodzest = true;
            StartCoroutine(laiks2());
        }
    }
    IEnumerator laiks2()
    {
        yield return new WaitForSeconds(1);
        nodzest = false;
    }

    /// <summary>
    /// Also sets Pirksanas.ShopOpen, so Pirksanas.Update refreshes the shop buttons only while the
    /// menu is shown.
    /// </summary>
    public void Menu()
    {
        if (menuon == true)
        {
            menu.gameObject.SetActive(false);
            menuon = false;
            Pirksanas.ShopOpen = 0;
        }
        else
        {
            menu.gameObject.SetActive(true);
            menuon = true;
            Pirksanas.ShopOpen = 1;
        }
    }
    //Menu nosel
    public void Sensori()
    {
        // Clicking the open panel closes it. Otherwise the armor and guns panels close first, so
        // at most one of the three is shown. Guns and Armor follow the same rule.
        if (sensoron == true)
        {
            sensor.gameObject.SetActive(false);
            sensoron = false;
            return;
        }
        armor.gameObject.SetActive(false);
        armoron = false;
        guns.gameObject.SetActive(false);
        gunson = false;
        sensor.gameObject.SetActive(true);
        sensoron = true;

    }
    public void Guns()
    {
        if (gunson == true)
        {
            guns.gameObject.SetActive(false);
            gunson = false;
            return;
        }
        armor.gameObject.SetActive(false);
        armoron = false;
        sensor.gameObject.SetActive(false);
        sensoron = false;
        guns.gameObject.SetActive(true);
        gunson = true;

    }
    public void Armor()
    {
        if (armoron == true)
        {
            armor.gameObject.SetActive(false);
            armoron = false;
            return;
        }
        guns.gameObject.SetActive(false);
        gunson = false;
        sensor.gameObject.SetActive(false);
        sensoron = false;
        armor.gameObject.SetActive(true);
        armoron = true;

    }
    //Radio nosel
    public void StartAizvert()
    {
		Starts.gameObject.SetActive(false);

		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();

        // Each call spawns another copy of the radio prefab.
        Instantiate(RadioS);
    }
    public void StartAtvert()
    {
		Starts.gameObject.SetActive(true);
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
    public void NewZhurnalLoad()
    {
        Zhurnals.gameObject.SetActive(true);
    }
    public void SettingPalnelis()
	{
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
		if (Settingson)
		{
			Settings.gameObject.SetActive(false);
			Settingson = false;
		}
		else
		{
			Settings.gameObject.SetActive(true);
			Settingson = true;
		}
	}
    public void Graphic2()
    {
        // Graphic picks Fastest and this picks Beautiful, both through the QualityLevel enum.
        QualitySettings.currentLevel = QualityLevel.Beautiful;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Graphic()
	{
		QualitySettings.currentLevel = QualityLevel.Fastest;
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Resolution2()
	{
		// Both resolution buttons request fullscreen. This one uses half the startup size in each
		// dimension.
		Screen.SetResolution(Wdth2, Height2, true);
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Resolution()
	{
		Screen.SetResolution(Wdth, Height, true);
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
    public void Detiles2()
	{
		 detiles.gameObject.SetActive(true);
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
	public void Detiles()
	{
		detiles.gameObject.SetActive(false);
		var audioSource = Click.GetComponent<AudioSource>();
		audioSource.Play();
	}
    public void Sist()
    {
        iesists = true;
		// Picks Voice0–Voice6 by Pirksanas.GunUp. The first matching branch sets VoiceSkan, which
		// makes every later test fail, so one line plays per call. Presses within 1.5 seconds play
		// nothing, and a GunUp outside 0–6 plays nothing.
		if (VoiceSkan == false && Pirksanas.GunUp == 0)
		{
			VoiceSkan = true;
			Instantiate(Voice0);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 1)
		{
			VoiceSkan = true;
			Instantiate(Voice1);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 2)
		{
			VoiceSkan = true;
			Instantiate(Voice2);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 3)
		{
			VoiceSkan = true;
			Instantiate(Voice3);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 4)
		{
			VoiceSkan = true;
			Instantiate(Voice4);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 5)
		{
			VoiceSkan = true;
			Instantiate(Voice5);
			StartCoroutine(CancelSoaund());
		}
		if (VoiceSkan == false && Pirksanas.GunUp == 6)
		{
			VoiceSkan = true;
			Instantiate(Voice6);
			StartCoroutine(CancelSoaund());
		}
    }
    public void SistAtlaist()
	{
        iesists = false;
	}
	IEnumerator CancelSoaund()
	{
		yield return new WaitForSeconds(1.5f);
		VoiceSkan = false;
	}
    /// <summary>
    /// Setting Pirksanas.LvlOpen to 1 makes Pirksanas.Update refresh the level buttons each frame
    /// until a level is chosen or LVLClose clears the flag.
    /// </summary>
    public void LVLOpen()
    {
        
        LvlPanel.gameObject.SetActive(true);

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();

        Pirksanas.LvlOpen = 1;
    }
    public void LVLClose()
    {        
        LvlPanel.gameObject.SetActive(false);

        var audioSource = Click.GetComponent<AudioSource>();
        audioSource.Play();

        Pirksanas.LvlOpen = 0;
    }
}
