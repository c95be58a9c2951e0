using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each feature of the game, driven as the example's commands drive it.</summary>
public class FeatureTests : Play
{
    [Fact]
    public void StartMenuAndLevelChoice()
    {
        // Closing the start panel plays the click, then a copy of the radio prefab.
        Run("click Pogas.StartAizvert");
        Assert.False(Shown("Starts"));
        Assert.Equal(new[] { "Click", "RadioS(Clone)" }, Engine.Played);
        Run("click Pogas.StartAtvert", "click Pogas.LVLClose");
        Assert.True(Shown("Starts"));
        Assert.False(Shown("LvlPanel"));
        // The wait lets a frame run, so scripts update which buttons show.
        Run("click Pogas.LVLOpen", "wait 0.1");
        Assert.True(Shown("LvlPanel"));
        Assert.True(Shown("LevelB1"));
        Assert.False(Shown("LevelB2"));
        // Only levels up to CurrentLvl get a shown button, so LevelB2 stays hidden at level 1.
        Assert.Equal("hidden button: Pirksanas.LVL2", Run("click Pirksanas.LVL2"));
        laiks.CurrentLvl = 3;
        Run("wait 0.1", "click laiks.Starts", "click Pirksanas.LVL3", "wait 1");
        Assert.Equal(3, laiks.LevelUp);
        Assert.False(Shown("LvlPanel"));
        // The day counts down from ten minutes, so one second in the clock reads 09:59.
        Assert.Equal("09:59", Text("Laiks"));
    }

    [Fact]
    public void DayClockDeathAndLevelUp()
    {
        var player = At("FPSController");
        Run("wait 0.1", "click laiks.Starts", "click Pirksanas.LVL1", "click Pogas.LVLClose", "wait 1");
        Assert.Equal("09:59", Text("Laiks"));
        // Moved away from Spawn so that the return to it can be seen.
        player.position = new Vector3(0f, 0f, 0f);
        // Zero health ends the day: health goes back to 100, the day count to 1 and the player to
        // Spawn. The level panel shows and the clock is held.
        ScoreSystem.dziviba = 0;
        Run("wait 1");
        Assert.Equal((100, 1), (ScoreSystem.dziviba, laiks.Diena));
        Assert.Equal(Scene.Spawn, player.position);
        Assert.True(Shown("LvlPanel"));
        Assert.Equal("09:59", Text("Laiks"));
        Run("click laiks.Continue", "wait 0.1");
        Assert.Equal("09:57", Text("Laiks"));
        player.position = new Vector3(0f, 0f, 0f);
        Script<laiks>().startTime = Time.time;
        Run("wait 1.5");
        // Finishing a level raises LevelUp and CurrentLvl to 2 and adds 100 to the score.
        Assert.Equal((2, 2, 100), (laiks.LevelUp, laiks.CurrentLvl, ScoreSystem.myScore));
        Assert.Equal(Scene.Spawn, player.position);
        Assert.True(Shown("LevelB2"));
        laiks.Diena = 1;
        Run("click laiks.PlaistDienu");
        Assert.Equal(0, laiks.Diena);
    }

    [Fact]
    public void GhostWavesSubmarinesAndJumpScares()
    {
        Run("wait 60");
        Assert.Equal((2, 2), (Count("GhostLounch(Clone)"), laiks.Cik1));
        Assert.True(Count("SubmarineObj(Clone)") >= 2);
        Assert.True(Count("JumpSkanja(Clone)") >= 1);
        Assert.Contains("JumpSkanja(Clone)", Engine.Played);
    }

    [Fact]
    public void FireButtonHitsAndKillsAGhost()
    {
        // Setting LastRituals stops ghost waves, so only the ghost spawned here is counted.
        LastRitual.LastRituals = 1;
        // Gun tier 6 hits for 70: the first hit takes 100 to 30, and the second kills.
        Pirksanas.GunUp = 6;
        var ghost = Spawn(Script<laiks>().GhostLounch, 0f, 0f, 5f);
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(30, ghost.GetComponent<DevilMove>().dzivibas);
        Assert.Equal(0.2f, ghost.GetComponent<Renderer>().material.color.a);
        Assert.Equal(1, laiks.Cik1);
        // Fire must be released before it hits again.
        Run("click Pogas.SistAtlaist", "click Pogas.Sist", "wait 0.1");
        Assert.Equal(1, Count("Voice6(Clone)"));
        Assert.DoesNotContain(ghost, Engine.Scene);
        // A kill adds 50 and takes the ghost off the alive count.
        Assert.Equal((50, 0), (ScoreSystem.myScore, laiks.Cik1));
        Run("wait 1.5", "click Pogas.Sist");
        Assert.Equal(2, Count("Voice6(Clone)"));
    }

    [Fact]
    public void EnemiesTakeTheirOwnHits()
    {
        LastRitual.LastRituals = 1;
        Pirksanas.GunUp = 2;
        // Enemies keep their own health and hits: three presses end EnemyMove2, and one takes
        // EnemyMove2Red from 100 to 80.
        At("EnemyMove2").position = Scene.Spawn + new Vector3(5f, 0f, 0f);
        Run("wait 0.1");
        Assert.Contains("Buries! Dzivibas: 100", Engine.Labels);
        for (int hit = 0; hit < 3; hit++)
            Run("click Pogas.Sist", "wait 0.1");
        Assert.False(Shown("EnemyMove2"));
        Assert.Equal(50, ScoreSystem.myScore);
        At("EnemyMove2Red(Clone)").position = Scene.Spawn + new Vector3(5f, 0f, 0f);
        Run("click Pogas.Sist", "wait 0.1");
        Assert.Equal(80, Script<EnemyMove2Red>().dzivibas);

        // Held 5.05 units away over three frames, the enemy costs one point of health.
        for (int frame = 0; frame < 3; frame++)
        {
            At("EnemyMove").position = Scene.Spawn + new Vector3(0f, 0f, -5.05f);
            Run("wait 0.02");
        }
        Run("wait 0.5");
        Assert.Equal(99, ScoreSystem.dziviba);
        At("EnemyMove").position = Scene.Spawn + new Vector3(0f, 0f, -4f);
        Run("wait 0.1");
        Assert.Contains("Shauj! Dzivibas: 4", Engine.Labels);
        // Refused while the gun's collider is off. Pogas.Gun turns it on before each swing, and it
        // is off again afterwards.
        Assert.StartsWith("no trigger", Run("enter EnemyMove Gun"));
        for (int hit = 0; hit < 4; hit++)
            Run("click Pogas.Gun", "enter EnemyMove Gun", "wait 0.2");
        Assert.False(GameObject.Find("Gun").GetComponent<Collider>().enabled);
        Assert.False(Shown("EnemyMove"));
        Assert.Equal(100, ScoreSystem.myScore);
    }

    [Fact]
    public void ShopSellsTiersWhileThePlayerIsInside()
    {
        // Inside the shop the menu button shows and Flangs hides. Leaving reverses both and hides
        // the buttons panel.
        Run("enter Pirksanas");
        Assert.True(Shown("MenuPoga"));
        Assert.False(Shown("Flangs"));
        ScoreSystem.myScore = 1000;
        // Gun 3, sensor 2 and armour 4 together spend exactly 1000, and armour 4 gives 10 armour.
        Run("click Pogas.Menu", "click Pogas.Guns", "wait 0.1", "click Pirksanas.Gun3");
        Assert.True(Shown("pirksanasPogas"));
        Assert.True(Shown("Guns"));
        Run("click Pogas.Sensori", "click Pirksanas.Sensor2");
        Assert.True(Shown("Sensori"));
        Assert.False(Shown("Guns"));
        Run("click Pogas.Armor", "click Pirksanas.Armor4", "wait 0.1");
        Assert.True(Shown("Armori"));
        Assert.False(Shown("Sensori"));
        Assert.Equal((3, 2, 4), (Pirksanas.GunUp, Pirksanas.SensorUp, Pirksanas.ArmorUp));
        Assert.Equal((0, 10), (ScoreSystem.myScore, ScoreSystem.Armor));
        Assert.True(Shown("GunB0"));
        Assert.False(Shown("GunB1"));
        // Once tier 4 is held, lower armour buttons are hidden and cannot be bought.
        Assert.Equal("hidden button: Pirksanas.Armor1", Run("click Pirksanas.Armor1"));
        Assert.Equal((0, 10), (ScoreSystem.myScore, ScoreSystem.Armor));
        Run("exit Pirksanas");
        Assert.False(Shown("MenuPoga"));
        Assert.False(Shown("pirksanasPogas"));
        Assert.True(Shown("Flangs"));
    }

    [Fact]
    public void HudShowsHealthArmourAndCollections()
    {
        // An armour of -15 is taken off health (85 shown), shows as 0 and drops the armour tier to
        // 0.
        ScoreSystem.Armor = -15;
        Pirksanas.ArmorUp = 3;
        ScoreSystem.myScore = 40;
        ScoreSystem.LapasSkaits = 34;
        Run("wait 0.1");
        Assert.Equal("HP/85 \tARMOR/0 \tXP/40 \tLVL/1 \tPAGES/34", Text("HUD"));
        Assert.Equal(0, Pirksanas.ArmorUp);
        Assert.True(Shown("AllLapas"));
        Assert.False(Shown("AllSveces"));
        // From 35 pages the HUD counts candles instead, and the candle set shows.
        ScoreSystem.LapasSkaits = 35;
        ScoreSystem.SvecesSkaits = 4;
        Run("wait 0.1");
        Assert.Equal("HP/85 \tARMOR/0 \tXP/40 \tLVL/1 \tCANDLES/4", Text("HUD"));
        Assert.True(Shown("AllSveces"));

        ScoreSystem.dziviba = 5;
        // A ghost 1.05 units away drains the remaining 5 health within 50 frames.
        Spawn(Script<laiks>().GhostLounch, 0f, 0f, 1.05f);
        for (int frame = 0; frame < 50 && !Engine.Labels.Contains("Miris"); frame++)
            Run("wait 0.02");
        Assert.Contains("Miris", Engine.Labels);
    }

    [Fact]
    public void SavesOutliveTheProgram()
    {
        laiks.CurrentLvl = 5;
        Run("wait 0.1", "click laiks.Starts", "click Pirksanas.LVL4", "wait 1");
        (Pirksanas.GunUp, Pirksanas.ArmorUp, Pirksanas.SensorUp) = (2, 3, 1);
        (ScoreSystem.myScore, ScoreSystem.LapasSkaits) = (750, 12);
        Run("click laiks.Save", "click Pirksanas.Save", "click ScoreSystem.Save");

        // Fresh and a second Build stand for a restart; only what Save put in PlayerPrefs comes
        // back.
        Fresh();
        Scene.Build();
        Assert.Equal(0, ScoreSystem.myScore);
        Run("click laiks.Load", "click Pirksanas.Load", "click ScoreSystem.Load", "wait 0.1");
        // Load sets Loads to 1 and Diena to 0 along with the saved levels.
        Assert.Equal((4, 5, 1, 0), (laiks.LevelUp, laiks.CurrentLvl, laiks.Loads, laiks.Diena));
        Assert.Equal((2, 3, 1), (Pirksanas.GunUp, Pirksanas.ArmorUp, Pirksanas.SensorUp));
        Assert.Equal((750, 12), (ScoreSystem.myScore, ScoreSystem.LapasSkaits));
        Assert.Equal("09:58", Text("Laiks"));
    }

    [Fact]
    public void PagesCandlesAndTheCoinAreCollected()
    {
        // From Spawn, Lapa2 and Svece1 are out of reach and the clicks score nothing. The moves
        // below put the player one unit from each.
        Run("wait 0.1", "mouse Lapa2", "mouse Svece1");
        Assert.Equal(0, ScoreSystem.myScore);
        At("FPSController").position = Scene.Spawn + new Vector3(6f, 0f, 2f);
        Run("wait 0.1", "mouse Lapa2");
        At("FPSController").position = Scene.Spawn + new Vector3(3f, 0f, -2f);
        Run("wait 0.1", "mouse Svece1", "enter CoinPickup", "wait 0.1");
        // The page, the candle and the coin bring 420 in all.
        Assert.Equal(420, ScoreSystem.myScore);
        Assert.Equal((1, 1), (ScoreSystem.LapasSkaits, ScoreSystem.SvecesSkaits));
        Assert.Equal((2, 1), (LapaLoad.Check, LapaLoad.CheckSveces));
        Assert.Contains("SavaksanasSkanja", Engine.Played);
        Assert.Contains("CoinSound", Engine.Played);
        // The coin is gone after the first pickup.
        Assert.StartsWith("no such object", Run("enter CoinPickup"));
    }

    [Fact]
    public void JournalTurnsItsPages()
    {
        Run("click Pogas.NewZhurnalLoad");
        Assert.True(Shown("Zhurnals"));
        // Each click turns a page, and the fifth closes the journal and shows CollectPages. Every
        // turn plays the collecting sound, five in all.
        Run("click Zhurnals.Lapa1", "click Zhurnals.Lapa2", "click Zhurnals.Lapa3", "click Zhurnals.Lapa4");
        Assert.False(Shown("lapa4"));
        Assert.True(Shown("lapa5"));
        Run("click Zhurnals.Lapa5");
        Assert.False(Shown("Zhurnals"));
        Assert.True(Shown("CollectPages"));
        Assert.Equal(5, Engine.Played.Count(sound => sound == "SavaksanasSkanja"));
    }

    [Fact]
    public void MotionSensorRingsUntilSilenced()
    {
        Pirksanas.SensorUp = 1;
        Run("wait 0.1");
        Assert.False(Shown("alarm"));
        // At sensor tier 1 the player raises the alarm. It stays on after the player leaves, until
        // Pogas.dzest; the silence flag clears a second later.
        Run("enter CheckPc", "wait 0.1");
        Assert.True(Shown("alarm"));
        Run("exit CheckPc", "wait 0.1");
        Assert.True(Shown("alarm"));
        Run("click Pogas.dzest", "wait 0.1");
        Assert.False(Shown("alarm"));
        Assert.True(Pogas.nodzest);
        Run("wait 1");
        Assert.False(Pogas.nodzest);

        Assert.True(FacesPlayer("SensLampa"));
    }

    [Fact]
    public void DoorOpensAndClosesWithItsSounds()
    {
        // Durvis stands 2 units from Spawn, within reach. It swings to 90 degrees within three
        // seconds, and back again.
        Run("wait 0.1", "mouse Durvis", "wait 3");
        Assert.True(Script<Durvis>().open);
        Assert.InRange(At("Durvis").eulerAngles.y, 89f, 90f);
        Assert.Contains("Atvert", Engine.Played);
        Run("mouse Durvis", "wait 3");
        Assert.False(Script<Durvis>().open);
        Assert.InRange(At("Durvis").eulerAngles.y, 0f, 1f);
        Assert.Contains("Aizvert", Engine.Played);
    }

    [Fact]
    public void JumpScareFigureRollsOncePerApproach()
    {
        var figure = Script<JumpKustiba>();
        var player = At("FPSController");
        Run("wait 0.1");
        // The roll happens once per approach: stepping back to Spawn and in to 8 units rolls
        // again, and a roll holds while the player stays. The loop stops after 200 approaches, so
        // a run that never rolls a 1 still ends.
        for (int approach = 0; approach < 200 && figure.cipars != 1; approach++)
        {
            player.position = Scene.Spawn;
            Run("wait 0.02");
            player.position = Scene.Spawn + new Vector3(0f, 0f, 8f);
            Run("wait 0.02");
            var roll = figure.cipars;
            Run("wait 0.1");
            Assert.Equal(roll, figure.cipars);
        }
        Run("wait 1");
        Assert.Equal(At("target").position, figure.transform.position);
        Assert.Equal(1, Engine.Played.Count(sound => sound == "Skarap"));
    }

    [Fact]
    public void FlickeringTrapRewardsOnce()
    {
        // The first entry turns the trap's collider off, so a second entry is refused.
        Run("wait 0.1", "enter UnCheckVecais");
        Assert.StartsWith("no trigger", Run("enter UnCheckVecais"));
        var light = GameObject.Find("KludaLight").GetComponent<Light>();
        // After about two seconds the trap pays 10 and the light goes off. About 15 seconds later
        // the light returns, one block appears and the trap hides.
        Run("wait 2.1");
        Assert.Equal(10, ScoreSystem.myScore);
        Assert.False(light.enabled);
        Run("wait 15.2");
        Assert.True(light.enabled);
        Assert.Equal(1, Count("block(Clone)"));
        Assert.False(Shown("UnCheckVecais"));
    }

    [Fact]
    public void SettingsAndTools()
    {
        Run("wait 0.1", "click Pogas.Gaisma");
        var flashlight = GameObject.Find("gaisma").GetComponent<Light>();
        Assert.False(flashlight.enabled);
        Run("click Pogas.Gaisma", "click Pogas.Karte", "click Pogas.SettingPalnelis", "click Pogas.Detiles");
        Assert.True(flashlight.enabled);
        Assert.True(Shown("karte"));
        Assert.True(Shown("Settings"));
        Assert.False(Shown("detiles"));
        Run("click Pogas.Detiles2", "click Pogas.Graphic2", "click Pogas.Resolution2");
        Assert.True(Shown("detiles"));
        Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
        Assert.Equal((960, 540), (Screen.width, Screen.height));
        Run("click Pogas.Graphic", "click Pogas.Resolution");
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));
        // Quitting stops the frames, so time stays at 0.1 through the following wait.
        Run("click Pogas.izsslekt", "wait 1");
        Assert.True(Engine.Quitting);
        Assert.Equal(0.1f, Time.time, 3);
    }

    [Fact]
    public void EffectsRunTheirCourse()
    {
        var texture = GameObject.Find("p").GetComponent<Renderer>().material;
        // After a fire press, p steps through its three textures every 0.1 seconds and then back
        // to the first.
        Run("click Pogas.Sist", "wait 0.15");
        Assert.Equal("texture1", texture.mainTexture.name);
        Run("wait 0.1");
        Assert.Equal("texture2", texture.mainTexture.name);
        Run("wait 0.1");
        Assert.Equal("texture3", texture.mainTexture.name);
        Run("wait 0.1", "enter ImpactAudio Lapa1", "enter ImpactAudio Floor");
        Assert.Equal("texture1", texture.mainTexture.name);
        // Of the two collisions, only one plays the impact sound.
        Assert.Equal(1, Engine.Played.Count(sound => sound == "ImpactAudio"));

        Assert.True(FacesPlayer("tree"));
        Run("wait 2.7");
        Assert.Equal(0, Count("Voice0(Clone)"));
        Run("wait 2.5");
        Assert.False(Shown("IntDestroy"));
        Assert.True(Shown("shaviens"));
        Run("wait 1");
        Assert.False(Shown("shaviens"));
        Assert.True(Shown("saviens(Clone)"));
    }
}
