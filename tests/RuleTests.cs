using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void GhostWavesKeepToEachLevelsCaps()
    {
        var clock = Script<laiks>();
        laiks.Cik1 = 1;
        clock.SpokuSpawns();
        laiks.Cik1 = 2;
        clock.SpokuSpawns();
        Assert.Equal(1, Count("GhostLounch(Clone)"));
        laiks.LevelUp = 20;
        laiks.Cik3 = laiks.Cik4 = laiks.Cik5 = 5;
        laiks.Cik6 = 4;
        clock.SpokuSpawns();
        laiks.Cik6 = 5;
        clock.SpokuSpawns();
        Assert.Equal((1, 0), (Count("GhostLounch6(Clone)"), Count("GhostLounch5(Clone)")));
        laiks.Cik6 = 0;
        LastRitual.LastRituals = 1;
        clock.SpokuSpawns();
        LastRitual.LastRituals = 0;
        laiks.LevelUp = 21;
        clock.SpokuSpawns();
        Assert.Equal(1, Count("GhostLounch6(Clone)"));
    }

    [Fact]
    public void LevelsNeverGoDownNorPastTwenty()
    {
        var clock = Script<laiks>();
        laiks.LevelUp = 5;
        laiks.CurrentLvl = 8;
        clock.CurLVL();
        Assert.Equal(8, laiks.CurrentLvl);
        laiks.LevelUp = 9;
        clock.CurLVL();
        Assert.Equal(9, laiks.CurrentLvl);
        laiks.LevelUp = 20;
        clock.LevelUP();
        Assert.Equal((20, 0), (laiks.LevelUp, ScoreSystem.myScore));
        laiks.LevelUp = 19;
        clock.LevelUP();
        Assert.Equal((20, 100), (laiks.LevelUp, ScoreSystem.myScore));
    }

    [Fact]
    public void TheDayEndsOnlyOnceTheClockPassesZero()
    {
        Run("click laiks.Starts", "click Pirksanas.LVL1");
        Script<laiks>().startTime = 0.5f;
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
        Pirksanas.GunUp = 7;
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(100, devil.dzivibas);
        Pirksanas.GunUp = 2;
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(70, devil.dzivibas);

        Pirksanas.ArmorUp = 2;
        ScoreSystem.Armor = 10;
        devil.transform.position = Scene.Spawn + new Vector3(0f, 0f, 1.05f);
        Run("wait 0.5");
        Assert.Equal((94, 6), (ScoreSystem.dziviba, ScoreSystem.Armor));
        Pirksanas.ArmorUp = 0;
        Run("wait 1");
        Assert.Equal((84, 6), (ScoreSystem.dziviba, ScoreSystem.Armor));
    }

    [Fact]
    public void ArmourAddsOnTheHeldTierAndRestartsOnAnother()
    {
        Run("click Pirksanas.Armor1", "click Pirksanas.Armor1");
        Assert.Equal((20, -200), (ScoreSystem.Armor, ScoreSystem.myScore));
        Run("click Pirksanas.Armor2");
        Assert.Equal((10, -350, 2), (ScoreSystem.Armor, ScoreSystem.myScore, Pirksanas.ArmorUp));
        Run("click Pirksanas.Armor2");
        Assert.Equal((20, -500), (ScoreSystem.Armor, ScoreSystem.myScore));
    }

    [Fact]
    public void SensorTiersDecideWhoRaisesTheAlarm()
    {
        Spawn(Script<laiks>().GhostLounch, 0f, 0f, -20f);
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
        Run("click Pogas.Menu");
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
