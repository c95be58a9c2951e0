/*
 * Runs a countdown day and the level progression around it. Starts or Load fixes startTime a
 * number of seconds ahead of Time.time, and Update calls Laiks each frame while Diena is 0 to
 * recompute minutes and seconds and write them to the Text. When health reaches zero or the timer
 * runs out, Update sets stop and opens LvlPanel; on timeout it can also call LevelUP and then
 * CurLVL. Main schedules SpokuSpawns, which spawns ghost prefabs according to the current level.
 * Most state is static, so all instances share it, and Save and Load move it through PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class laiks : MonoBehaviour
{
    /// <summary>
    /// Whole seconds remaining as read back from PlayerPrefs by Load.
    /// </summary>
    public int save;
    /// <summary>
    /// Time.time value at which the countdown reaches zero.
    /// </summary>
    public float startTime;
    public string textTime;
    public string text2;
    /// <summary>
    /// Seconds left, recomputed by Laiks; goes negative after the deadline.
    /// </summary>
    public float guiTime;
    public int minutes;
    public int seconds;
    /// <summary>
    /// Hundredths of a second left, computed but not shown in textTime.
    /// </summary>
    public int fraction;
    [NonSerialized]
    public static int CurrentLvl;
    [NonSerialized]
    public static int Loads;
    public Text textField;
    public GameObject SubmarineObj;
    public GameObject GhostLounch;
    public GameObject GhostLounch2;
    public GameObject GhostLounch3;
    public GameObject GhostLounch4;
    public GameObject GhostLounch5;
    public GameObject GhostLounch6;
    /// <summary>
    /// Per-prefab counts that SpokuSpawns compares with per-level caps; nothing in this file
    /// changes them.
    /// </summary>
    [NonSerialized]
    public static int Cik1;
    [NonSerialized]
    public static int Cik2;
    [NonSerialized]
    public static int Cik3;
    [NonSerialized]
    public static int Cik4;
    [NonSerialized]
    public static int Cik5;
    [NonSerialized]
    public static int Cik6;
    /// <summary>
    /// While 1, a timeout does not call LevelUP. The timeout branch sets it to 1, so a timeout
    /// gives at most one level-up until Starts or Continue clears it.
    /// </summary>
    public int stop;
    public GameObject LvlPanel;
    public GameObject Player;
    public GameObject JumpSkanja;
    public AudioSource Click;
    public GameObject LapasVisas;
    public GameObject SvecesVisas;
    [NonSerialized]
    public static int LevelUp = 1;
    [NonSerialized]
    public static int Diena = 1;

    public laiks()
    {
        this.text2 = string.Empty;
        // Starts at 1 so that no level-up can happen before Starts or Continue clears it.
        this.stop = 1;
    }

    /// <summary>
    /// Lets Update start refreshing the clock, but does not reset startTime.
    /// </summary>
    public virtual void PlaistDienu()
    {
        laiks.Diena = 0;
    }

    public virtual void Starts()
    {
        // 600 seconds gives a 10:00 day.
        this.startTime = Time.time + 600f;
        this.textField = (Text) this.GetComponent(typeof (Text));
        // Refreshes minutes and seconds before stop is cleared, so values left over from an
        // expired day cannot trigger the timeout branch and a level-up on the next frame.
        this.Laiks();
        this.stop = 0;
    }

    public virtual void Update()
    {
        // Death branch. It pauses the clock through Diena, opens the level panel, moves the player
        // to the fixed start point, restores health to 100, and clears ieksa on every DevilMove.
        // The timer check below still runs in the same frame.
        if (ScoreSystem.dziviba <= 0)
        {
            this.stop = 1;
            laiks.Diena = 1;
            this.LvlPanel.gameObject.SetActive(true);
            Pirksanas.LvlOpen = 1;
            this.Player.transform.position = new Vector3(-50.93f, 14.11f, -54.14f);
            this.Click.GetComponent<AudioSource>().Play();
            ScoreSystem.dziviba = 100;
            foreach (DevilMove devil in UnityEngine.Object.FindObjectsOfType<DevilMove>())
                devil.ieksa = 0;
        }
        // Timeout test. Because % keeps the sign of the dividend, seconds reaches -1 only once
        // guiTime is below -1. For example, guiTime -0.5 gives seconds 0, so the branch does not
        // fire, while -1.2 gives -1, so it does. Once this branch is taken, Laiks is no longer
        // called, so minutes and seconds stay fixed and the branch repeats every frame.
        if (this.minutes <= 1 && this.seconds <= -1)
        {
            // Levels up only when the player is on the newest reached level. For example, LevelUp
            // 3 with CurrentLvl 3 becomes 4, and CurLVL then records 4. Replaying level 2 while
            // CurrentLvl is 4 gives no level-up.
            if (laiks.LevelUp >= laiks.CurrentLvl && this.stop == 0)
                this.LevelUP();
            this.stop = 1;
            this.CurLVL();
            this.LvlPanel.gameObject.SetActive(true);
            Pirksanas.LvlOpen = 1;
        }
        else if (laiks.Diena == 0)
        {
            this.Laiks();
            this.textField.text = this.textTime;
        }
        // LapasVisas and SvecesVisas are shown only while the newest reached level is being
        // played.
        if (laiks.LevelUp >= laiks.CurrentLvl)
        {
            this.LapasVisas.gameObject.SetActive(true);
            this.SvecesVisas.gameObject.SetActive(true);
        }
        else
        {
            this.LapasVisas.gameObject.SetActive(false);
            this.SvecesVisas.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Example: guiTime 125.7 gives minutes 2, seconds 5 and textTime "02:05".
    /// </summary>
    public virtual void Laiks()
    {
        this.guiTime = this.startTime - Time.time;
        this.minutes = (int) (this.guiTime / 60.0);
        this.seconds = (int) (this.guiTime % 60.0);
        this.fraction = (int) (this.guiTime * 100.0 % 100.0);
        this.textTime = string.Format("{0:00}:{1:00}", this.minutes, this.seconds);
    }

    /// <summary>
    /// Whole seconds left are stored, truncated. An expired timer is stored as 600, so the next
    /// Load begins a full day. Load reads back the same keys, with LevelUp stored under "MyLevel".
    /// </summary>
    public virtual void Save()
    {
        if (this.guiTime <= 0)
            PlayerPrefs.SetInt("save", 600);
        else
            PlayerPrefs.SetInt("save", (int) this.guiTime);
        PlayerPrefs.SetInt("MyLevel", laiks.LevelUp);
        PlayerPrefs.SetInt("CurrentLvl", laiks.CurrentLvl);
        PlayerPrefs.SetInt("Loads", laiks.Loads);
        PlayerPrefs.SetInt("Diena", laiks.Diena);
        PlayerPrefs.SetInt("stop", this.stop);
    }

    public virtual void Load()
    {
        // With no save, a full 600-second day on level 1.
        this.save = PlayerPrefs.GetInt("save", 600);
        laiks.LevelUp = PlayerPrefs.GetInt("MyLevel", 1);
        // Remaining time is measured from the current Time.time, so time that passed between the
        // save and the load is not counted.
        this.startTime = (float) ((double) Time.time + (double) this.save);
        // Fetched here as well as in Starts, since Load can set up the timer instead of Starts.
        this.textField = (Text) this.GetComponent(typeof (Text));
        laiks.CurrentLvl = PlayerPrefs.GetInt("CurrentLvl", 0);
        laiks.Loads = PlayerPrefs.GetInt("Loads", 0);
        // A default of 0 means the clock starts running straight after a load with no saved day.
        laiks.Diena = PlayerPrefs.GetInt("Diena", 0);
        this.stop = PlayerPrefs.GetInt("stop", 0);
    }

    /// <summary>
    /// Resumes only from Diena 1, which is what the death branch leaves behind. startTime is not
    /// moved, so time spent paused still counts against the clock.
    /// </summary>
    public virtual void Continue()
    {
        if (laiks.Diena != 1)
            return;
        laiks.Diena = 0;
        this.stop = 0;
    }

    /// <summary>
    /// Returns at once when LastRitual.LastRituals is nonzero. For the current level, each listed
    /// prefab is instantiated once per call if its Cik counter is at or below that level's cap. For
    /// example, at level 5 with Cik1 2, Cik2 3 and Cik3 0, the call spawns GhostLounch and
    /// GhostLounch3. Levels outside 1 to 20 spawn nothing.
    /// </summary>
    public virtual void SpokuSpawns()
    {
        if (LastRitual.LastRituals != 0)
            return;
        if (laiks.LevelUp == 1 && laiks.Cik1 <= 1)
            UnityEngine.Object.Instantiate(this.GhostLounch);
        if (laiks.LevelUp == 2 && laiks.Cik1 <= 2)
            UnityEngine.Object.Instantiate(this.GhostLounch);
        if (laiks.LevelUp == 3)
        {
            if (laiks.Cik1 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch);
            if (laiks.Cik2 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
        }
        if (laiks.LevelUp == 4)
        {
            if (laiks.Cik1 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch);
            if (laiks.Cik2 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
        }
        if (laiks.LevelUp == 5)
        {
            if (laiks.Cik1 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch);
            if (laiks.Cik2 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
            if (laiks.Cik3 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
        }
        if (laiks.LevelUp == 6)
        {
            if (laiks.Cik1 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch);
            if (laiks.Cik2 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
            if (laiks.Cik3 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
        }
        if (laiks.LevelUp == 7)
        {
            if (laiks.Cik1 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch);
            if (laiks.Cik2 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
            if (laiks.Cik3 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
        }
        if (laiks.LevelUp == 8)
        {
            if (laiks.Cik2 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
            if (laiks.Cik3 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
        }
        if (laiks.LevelUp == 9)
        {
            if (laiks.Cik2 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch2);
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
        }
        if (laiks.LevelUp == 10)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
        }
        if (laiks.LevelUp == 11)
        {
            if (laiks.Cik3 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
        }
        if (laiks.LevelUp == 12)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
        }
        if (laiks.LevelUp == 13)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
        }
        if (laiks.LevelUp == 14)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 0)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        if (laiks.LevelUp == 15)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        if (laiks.LevelUp == 16)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 1)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        if (laiks.LevelUp == 17)
        {
            if (laiks.Cik3 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        if (laiks.LevelUp == 18)
        {
            if (laiks.Cik3 <= 4)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 4)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 2)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        if (laiks.LevelUp == 19)
        {
            if (laiks.Cik3 <= 4)
                UnityEngine.Object.Instantiate(this.GhostLounch3);
            if (laiks.Cik4 <= 4)
                UnityEngine.Object.Instantiate(this.GhostLounch4);
            if (laiks.Cik5 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch5);
            if (laiks.Cik6 <= 3)
                UnityEngine.Object.Instantiate(this.GhostLounch6);
        }
        // Level 20 is handled last. The final early return skips only GhostLounch6.
        if (laiks.LevelUp != 20)
            return;
        if (laiks.Cik3 <= 4)
            UnityEngine.Object.Instantiate(this.GhostLounch3);
        if (laiks.Cik4 <= 4)
            UnityEngine.Object.Instantiate(this.GhostLounch4);
        if (laiks.Cik5 <= 4)
            UnityEngine.Object.Instantiate(this.GhostLounch5);
        if (laiks.Cik6 > 4)
            return;
        UnityEngine.Object.Instantiate(this.GhostLounch6);
    }

    /// <summary>
    /// Raises CurrentLvl to LevelUp when LevelUp is between 1 and 20, and never lowers it. LevelUp
    /// 7 with CurrentLvl 5 gives 7; LevelUp 3 with CurrentLvl 7 leaves it at 7.
    /// </summary>
    public virtual void CurLVL()
    {
        if (laiks.LevelUp == 1 && laiks.CurrentLvl <= 1)
            laiks.CurrentLvl = 1;
        if (laiks.LevelUp == 2 && laiks.CurrentLvl <= 2)
            laiks.CurrentLvl = 2;
        if (laiks.LevelUp == 3 && laiks.CurrentLvl <= 3)
            laiks.CurrentLvl = 3;
        if (laiks.LevelUp == 4 && laiks.CurrentLvl <= 4)
            laiks.CurrentLvl = 4;
        if (laiks.LevelUp == 5 && laiks.CurrentLvl <= 5)
            laiks.CurrentLvl = 5;
        if (laiks.LevelUp == 6 && laiks.CurrentLvl <= 6)
            laiks.CurrentLvl = 6;
        if (laiks.LevelUp == 7 && laiks.CurrentLvl <= 7)
            laiks.CurrentLvl = 7;
        if (laiks.LevelUp == 8 && laiks.CurrentLvl <= 8)
            laiks.CurrentLvl = 8;
        if (laiks.LevelUp == 9 && laiks.CurrentLvl <= 9)
            laiks.CurrentLvl = 9;
        if (laiks.LevelUp == 10 && laiks.CurrentLvl <= 10)
            laiks.CurrentLvl = 10;
        if (laiks.LevelUp == 11 && laiks.CurrentLvl <= 11)
            laiks.CurrentLvl = 11;
        if (laiks.LevelUp == 12 && laiks.CurrentLvl <= 12)
            laiks.CurrentLvl = 12;
        if (laiks.LevelUp == 13 && laiks.CurrentLvl <= 13)
            laiks.CurrentLvl = 13;
        if (laiks.LevelUp == 14 && laiks.CurrentLvl <= 14)
            laiks.CurrentLvl = 14;
        if (laiks.LevelUp == 15 && laiks.CurrentLvl <= 15)
            laiks.CurrentLvl = 15;
        if (laiks.LevelUp == 16 && laiks.CurrentLvl <= 16)
            laiks.CurrentLvl = 16;
        if (laiks.LevelUp == 17 && laiks.CurrentLvl <= 17)
            laiks.CurrentLvl = 17;
        if (laiks.LevelUp == 18 && laiks.CurrentLvl <= 18)
            laiks.CurrentLvl = 18;
        if (laiks.LevelUp == 19 && laiks.CurrentLvl <= 19)
            laiks.CurrentLvl = 19;
        if (laiks.LevelUp != 20 || laiks.CurrentLvl > 20)
            return;
        laiks.CurrentLvl = 20;
    }

    public virtual void LevelUP()
    {
        // At level 20 nothing changes, so no score is added and the player is not moved.
        if (laiks.LevelUp > 19)
            return;
        // Same start point the death branch uses.
        this.Player.transform.position = new Vector3(-50.93f, 14.11f, -54.14f);
        ScoreSystem.myScore += 100;
        ++laiks.LevelUp;
        ScoreSystem.dziviba = 100;
    }

    /// <summary>
    /// Each call adds a new copy of the prefab.
    /// </summary>
    public virtual void Submarine() => UnityEngine.Object.Instantiate(this.SubmarineObj);

    public virtual void JumpSkanjaPalaist() => UnityEngine.Object.Instantiate(this.JumpSkanja);

    public virtual void Main()
    {
        // SpokuSpawns first runs at once and then every 20 seconds.
        this.InvokeRepeating("SpokuSpawns", 0, 20);
        // The int overload of Random.Range returns 5 to 29. Delay and interval are drawn once when
        // scheduled, not per repeat.
        this.InvokeRepeating("JumpSkanjaPalaist", UnityEngine.Random.Range(5, 30), UnityEngine.Random.Range(5, 30));
        this.InvokeRepeating("Submarine", 0, UnityEngine.Random.Range(15f, 30f));
    }
}
