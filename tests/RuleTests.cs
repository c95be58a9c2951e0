using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the features rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void GhostWavesKeepToEachLevelsCaps()
    {
        // Per level, the most ghosts of each type (GhostLounch..GhostLounch6) alive for one more to
        // spawn; - where that type never spawns.
        string[] caps = { "1-----", "2-----", "20----", "21----", "210---", "121---", "0210--", "-220--", "-131--", "--310-",
            "--221-", "--331-", "--332-", "--3220", "--3321", "--3331", "--3332", "--4432", "--4433", "--4444" };
        var clock = Script<laiks>();
        var cik = Enumerable.Range(1, 6).Select(n => typeof(laiks).GetField("Cik" + n)).ToArray();
        for (int level = 1; level <= 20; level++)
        {
            laiks.LevelUp = level;
            foreach (int over in new[] { 0, 1 })
            {
                var cap = caps[level - 1];
                for (int n = 0; n < 6; n++)
                    cik[n].SetValue(null, cap[n] == '-' ? 0 : cap[n] - '0' + over);
                int before = Engine.Scene.Count();
                clock.SpokuSpawns();
                var expected = Enumerable.Range(0, 6).Where(n => over == 0 && cap[n] != '-')
                    .Select(n => n == 0 ? "GhostLounch(Clone)" : $"GhostLounch{n + 1}(Clone)");
                // New objects are appended to Engine.Scene, so those past the old count are this
                // call's spawns, in type order.
                Assert.Equal(expected, Engine.Scene.Skip(before).Select(o => o.name));
            }
        }
        laiks.Cik3 = laiks.Cik4 = laiks.Cik5 = laiks.Cik6 = 0;
        int spawned = Engine.Scene.Count();
        // With LastRituals set, or past level 20, no wave spawns even with all counters at 0.
        LastRitual.LastRituals = 1;
        clock.SpokuSpawns();
        LastRitual.LastRituals = 0;
        laiks.LevelUp = 21;
        clock.SpokuSpawns();
        Assert.Equal(spawned, Engine.Scene.Count());
    }

    [Fact]
    public void LevelsNeverGoDownNorPastTwenty()
    {
        var clock = Script<laiks>();
        for (int level = 1; level <= 20; level++)
        {
            laiks.LevelUp = level;
            laiks.CurrentLvl = level + 1;
            clock.CurLVL();
            // CurLVL keeps a CurrentLvl above LevelUp and raises one below it to LevelUp.
            Assert.Equal(level + 1, laiks.CurrentLvl);
            laiks.CurrentLvl = level - 1;
            clock.CurLVL();
            Assert.Equal(level, laiks.CurrentLvl);
        }
        // At level 20, LevelUP neither raises the level nor scores; from 19 it reaches 20 and adds
        // 100.
        clock.LevelUP();
        Assert.Equal((20, 0), (laiks.LevelUp, ScoreSystem.myScore));
        laiks.LevelUp = 19;
        clock.LevelUP();
        Assert.Equal((20, 100), (laiks.LevelUp, ScoreSystem.myScore));
    }

    [Fact]
    public void TheDayEndsOnlyOnceTheClockPassesZero()
    {
        Run("wait 0.1", "click laiks.Starts", "click Pirksanas.LVL1");
        Script<laiks>().startTime = 0.5f;
        // Started 0.5 seconds in, the clock reads 00:00, yet the day goes on until the clock
        // passes zero.
        Run("wait 1.2");
        Assert.Equal(1, laiks.LevelUp);
        Assert.Equal("00:00", Text("Laiks"));
        Run("wait 0.5");
        Assert.Equal(2, laiks.LevelUp);
    }

    [Fact]
    public void GhostHitsByGunTierAndDrainsByArmourTier()
    {
        LastRitual.LastRituals = 1;
        var devil = Spawn(Script<laiks>().GhostLounch, 0f, 0f, 5f).GetComponent<DevilMove>();
        // Tier 7 has no GunUp field, so the hit does nothing.
        Pirksanas.GunUp = 7;
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(100, devil.dzivibas);
        Pirksanas.GunUp = 2;
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(70, devil.dzivibas);

        // At armour tier 2 a drain takes 6 health and 4 armour: 100 to 94, and 10 to 6. At tier 0
        // it takes 10 health and leaves armour alone. The ghost 6.9 units away adds nothing.
        Pirksanas.ArmorUp = 2;
        ScoreSystem.Armor = 10;
        devil.transform.position = Scene.Spawn + new Vector3(0f, 0f, 1.05f);
        Spawn(Script<laiks>().GhostLounch, 0f, 0f, -6.9f);
        Run("wait 0.5");
        Assert.Equal((94, 6), (ScoreSystem.dziviba, ScoreSystem.Armor));
        Pirksanas.ArmorUp = 0;
        Run("wait 1");
        Assert.Equal((84, 6), (ScoreSystem.dziviba, ScoreSystem.Armor));
    }

    [Fact]
    public void ArmourAddsOnTheHeldTierAndRestartsOnAnother()
    {
        ScoreSystem.myScore = 500;
        // Armour 1 costs 100 and adds 10 on top while held: 500 to 300, armour 20. Armour 2 costs
        // 150 and restarts armour at 10.
        Run("enter Pirksanas", "click Pogas.Menu", "click Pogas.Armor", "wait 0.1", "click Pirksanas.Armor1", "click Pirksanas.Armor1");
        Assert.Equal((20, 300), (ScoreSystem.Armor, ScoreSystem.myScore));
        Run("click Pirksanas.Armor2");
        Assert.Equal((10, 150, 2), (ScoreSystem.Armor, ScoreSystem.myScore, Pirksanas.ArmorUp));
        Run("click Pirksanas.Armor2");
        Assert.Equal((20, 0), (ScoreSystem.Armor, ScoreSystem.myScore));
    }

    [Fact]
    public void SensorTiersDecideWhoRaisesTheAlarm()
    {
        Spawn(Script<laiks>().GhostLounch, 0f, 0f, -20f);
        // At tier 2 the player sets off the alarm and leaving clears it; at tier 3 only a ghost
        // does.
        Pirksanas.SensorUp = 2;
        Run("wait 0.1", "enter CheckPc", "wait 0.1");
        Assert.True(Shown("alarm"));
        Run("exit CheckPc", "wait 0.1");
        Assert.False(Shown("alarm"));
        Pirksanas.SensorUp = 3;
        Run("enter CheckPc", "wait 0.1");
        Assert.False(Shown("alarm"));
        Run("enter CheckPc GhostLounch(Clone)", "wait 0.1");
        Assert.True(Shown("alarm"));
    }

    [Fact]
    public void DoorIgnoresAClickFromFartherThanFourUnits()
    {
        var player = At("FPSController");
        // Durvis is at x 2 from Spawn, so the player stands 4.1 units away, then 3.9.
        player.position = Scene.Spawn + new Vector3(6.1f, 0f, 0f);
        Run("wait 0.1", "mouse Durvis");
        Assert.False(Script<Durvis>().enter);
        player.position = Scene.Spawn + new Vector3(5.9f, 0f, 0f);
        Run("mouse Durvis");
        Assert.True(Script<Durvis>().enter);
    }

    [Fact]
    public void SavingAnExpiredClockSavesAFullDay()
    {
        var clock = Script<laiks>();
        // A clock at exactly 0 saves a full 600-second day; at 0.5 it saves 0.
        clock.guiTime = 0f;
        Run("click laiks.Save");
        Assert.Equal(600, PlayerPrefs.GetInt("save"));
        clock.guiTime = 0.5f;
        Run("click laiks.Save");
        Assert.Equal(0, PlayerPrefs.GetInt("save"));
    }

    [Fact]
    public void ButtonsFollowPricesAndLevelsReached()
    {
        Run("enter Pirksanas", "click Pogas.Menu");
        // 199 is one short of the 200 that GunB1 and ArmorUpB3 need; GunB2 needs more than 200.
        ScoreSystem.myScore = 199;
        laiks.CurrentLvl = 2;
        Run("wait 0.1");
        Assert.False(Shown("GunB1"));
        Assert.False(Shown("ArmorUpB3"));
        Assert.True(Shown("ArmorUpB2"));
        Assert.True(Shown("LevelB2"));
        Assert.False(Shown("LevelB3"));
        ScoreSystem.myScore = 200;
        Run("wait 0.1");
        Assert.True(Shown("GunB1"));
        Assert.True(Shown("ArmorUpB3"));
        Assert.False(Shown("GunB2"));
    }
}
