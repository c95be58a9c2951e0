/*
 * Holds the player's shared stats in static fields and writes them each frame into the Text on the
 * same GameObject: HP, armor, XP, level, and either pages or candles. Armor below zero is taken
 * out of health and resets the armor tier. OnGUI shows a label once health reaches zero, and Save
 * and Load keep the score and the page count in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreSystem : MonoBehaviour
{
    public static int myScore;
    public GUISkin guiSkin;
    public static int Armor;
    public static int dziviba = 100;
    public int ArmorLvl;
    public int Levels = 1;
    public static int LapasSkaits;
    public static int SvecesSkaits;
    private Text textField;
    private string XpText;
    public GameObject AllLapas;
    public GameObject AllSveces;

    void Start()
    {
        textField = (Text)GetComponent(typeof(Text));
    }

    void OnGUI()
    {
        GUI.skin = guiSkin;

        if (dziviba <= 0)
        {
            GUI.Label(new Rect(Screen.width / 2 - 20, 200, 200, 30), "Miris");
            return;
        }
    }
    void Update()
    {
        if(LapasSkaits >= 34 && SvecesSkaits <= 4)
        {
            AllLapas.gameObject.SetActive(true);
        }
        if (LapasSkaits >= 34 && SvecesSkaits >= 4)
        {
            AllSveces.gameObject.SetActive(true);
        }

        // Damage beyond the armor passes to health. Example: Armor -15 with 100 HP leaves 85 HP,
        // Armor 0 and ArmorUp 0.
        if (Armor <= -1)
        {
            dziviba += Armor;
            Armor = 0;
            Pirksanas.ArmorUp = 0;
        }

        ArmorLvl = Pirksanas.ArmorUp;
        Levels = laiks.LevelUp;

        // At 34 pages or fewer the HUD shows PAGES, and above 34 it shows CANDLES instead.
        if (LapasSkaits <= 34)
        {
            XpText = string.Format("{0} \t{1} \t{2} \t{3} \t{4}",
                "HP/" + dziviba,
                 "ARMOR/" + Armor,
                  "XP/" + myScore, "LVL/" + Levels ,"PAGES/" +LapasSkaits);
        }else
        {
            XpText = string.Format("{0} \t{1} \t{2} \t{3} \t{4}",
                "HP/" + dziviba,
                 "ARMOR/" + Armor,
                  "XP/" + myScore, "LVL/" + Levels,"CANDLES/" + SvecesSkaits);
        }
        
        textField.text = XpText;

    }

    public void Save()
    {
        PlayerPrefs.SetInt("MyScore", ScoreSystem.myScore);
        PlayerPrefs.SetInt("LapasSkaits", ScoreSystem.LapasSkaits);
    }
    public void Load()
    {

        ScoreSystem.myScore = PlayerPrefs.GetInt("MyScore");
        ScoreSystem.LapasSkaits = PlayerPrefs.GetInt("LapasSkaits");
    }
}
