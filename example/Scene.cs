// The host's part: builds in code the one scene that the Unity editor would load, with every
// script's references wired as its inspector would set them. Art and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build must run before Program.Run, since Run reads both the scene and Buttons.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The player's start, and the origin that Near offsets from.
    /// </summary>
    public static readonly Vector3 Spawn = new Vector3(-50.93f, 14.11f, -54.14f);

    /// <summary>For each handler that only a button calls: that button, then the panels it sits in.</summary>
    public static readonly Dictionary<string, GameObject[]> Buttons = new Dictionary<string, GameObject[]>();

    /// <summary>
    /// Registers "Type.Method" against the button followed by its panels. Program.Click then
    /// refuses the handler while any of them is inactive. Registering the same handler again
    /// replaces the entry. The button is returned so it can be stored in a script field in the same
    /// expression.
    /// </summary>
    static GameObject Button(string handler, GameObject button, params GameObject[] panels)
    {
        Buttons[handler] = panels.Prepend(button).ToArray();
        return button;
    }

    /// <summary>
    /// An inactive object stays in Engine.Scene, but GameObject.Find cannot see it until it is
    /// activated.
    /// </summary>
    static GameObject Obj(string name, Vector3 at = default, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.position = at;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The collider starts enabled, which Program.Trigger needs on both sides.
    /// </summary>
    static GameObject Solid(string name, Vector3 at)
    {
        var o = Obj(name, at);
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// Each sound gets its own object named after it, because AudioSource.Play records the owner's
    /// name in Engine.Played.
    /// </summary>
    static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();

    /// <summary>
    /// A prefab sits outside the scene, so its scripts never run; only copies made by Instantiate
    /// do.
    /// </summary>
    static GameObject Prefab(string name, Vector3 at = default)
    {
        var prefab = Engine.Prefab(name);
        prefab.transform.position = at;
        return prefab;
    }

    /// <summary>
    /// Copies of these prefabs play their sound as soon as they are made, because GameObject.Copy
    /// plays every AudioSource.
    /// </summary>
    static GameObject SoundPrefab(string name)
    {
        var prefab = Prefab(name);
        prefab.AddComponent<AudioSource>();
        return prefab;
    }

    /// <summary>Sets the numbered fields field1, field2, ... of a script.</summary>
    static void Series(object script, string field, int from, int to, Func<int, object> value)
    {
        // Both ends are included, so GunUp 0 to 6 sets seven fields. The script type must declare
        // a public field for every name in the range, or GetField returns null.
        for (int n = from; n <= to; n++)
            script.GetType().GetField(field + n).SetValue(script, value(n));
    }

    /// <summary>
    /// For example, Near(0, 0, -6) is (-50.93, 14.11, -60.14).
    /// </summary>
    static Vector3 Near(float x, float y, float z) => Spawn + new Vector3(x, y, z);

    public static void Build()
    {
        // Clearing keeps a second Build from leaving stale handler entries.
        Buttons.Clear();
        var player = Solid("FPSController", Spawn);
        player.tag = "Player";
        var skin = new GUISkin { name = "guiSkin" };
        var click = Sound("Click");
        var savaksanasSkanja = Sound("SavaksanasSkanja");
        var lvlPanel = Obj("LvlPanel");
        var guns = Obj("Guns", active: false);
        var sensori = Obj("Sensori", active: false);
        var armori = Obj("Armori", active: false);
        var pirksanasPogas = Obj("pirksanasPogas", active: false);
        var gun = Solid("Gun", Spawn);
        gun.tag = "Gun";
        // The gun starts with its collider off, so no trigger involving it fires.
        gun.GetComponent<Collider>().enabled = false;
        gun.AddComponent<Gun>();

        var hud = Obj("HUD");
        hud.AddComponent<Text>();
        var score = hud.AddComponent<ScoreSystem>();
        score.guiSkin = skin;
        score.AllLapas = Obj("AllLapas", active: false);
        score.AllSveces = Obj("AllSveces", active: false);

        var clockObj = Obj("Laiks");
        var clock = clockObj.AddComponent<laiks>();
        clock.textField = clockObj.AddComponent<Text>();
        clock.SubmarineObj = SoundPrefab("SubmarineObj");
        clock.JumpSkanja = SoundPrefab("JumpSkanja");
        clock.LvlPanel = lvlPanel;
        clock.Player = player;
        clock.Click = click;
        clock.LapasVisas = Obj("LapasVisas");
        clock.SvecesVisas = Obj("SvecesVisas");
        for (int id = 1; id <= 6; id++)
        {
            // Builds prefabs named GhostLounch, then GhostLounch2 to GhostLounch6. Their DevilMove
            // scripts never run on the prefab itself, only on its copies.
            var ghost = Prefab(id == 1 ? "GhostLounch" : "GhostLounch" + id, Near(-30f, 0f, 0f));
            ghost.tag = "Spoks";
            ghost.AddComponent<Renderer>();
            ghost.AddComponent<Collider>();
            var devil = ghost.AddComponent<DevilMove>();
            devil.ID = id;
            devil.guiSkin = skin;
            // A hit per gun tier, and the health and armour drained each second per armour tier.
            Series(devil, "GunUp", 0, 6, n => 10 * (n + 1));
            // ArmorUpDzi0 to ArmorUpDzi4 become 10, 8, 6, 4, 2 and ArmorUpArm1 to ArmorUpArm4
            // become 2, 4, 6, 8, against GunUp0 to GunUp6 of 10 to 70.
            Series(devil, "ArmorUpDzi", 0, 4, n => 10 - 2 * n);
            Series(devil, "ArmorUpArm", 1, 4, n => 2 * n);
            // Each ghost is stored in the laiks field that has the ghost's name, so laiks needs
            // public fields GhostLounch to GhostLounch6.
            typeof(laiks).GetField(ghost.name).SetValue(clock, ghost);
        }

        var shop = Solid("Pirksanas", Near(10f, 0f, 0f)).AddComponent<Pirksanas>();
        shop.Guns = guns;
        shop.Sensori = sensori;
        shop.Armori = armori;
        shop.pirksanasPogas = pirksanasPogas;
        // Registered with no panels but starting hidden, so clicking Pogas.Menu is refused until
        // the button is shown.
        shop.MenuPoga = Button("Pogas.Menu", Obj("MenuPoga", active: false));
        shop.SavePoga = Obj("SavePoga");
        shop.Flangs = Obj("Flangs");
        shop.LVLPanel = lvlPanel;
        shop.Click = click;
        // LevelB1 to LevelB20 start hidden under lvlPanel. Pirksanas.PoguUpdate shows them by
        // level.
        Series(shop, "LevelB", 1, 20, n => Button("Pirksanas.LVL" + n, Obj("LevelB" + n, active: false), lvlPanel));
        // Gun, sensor and armour buttons each need both their own panel and pirksanasPogas active.
        // Every one of these starts inactive.
        Series(shop, "GunB", 0, 6, n => Button("Pirksanas.Gun" + n, Obj("GunB" + n, active: false), guns, pirksanasPogas));
        Series(shop, "SensorUpB", 1, 3, n => Button("Pirksanas.Sensor" + n, Obj("SensorUpB" + n, active: false), sensori, pirksanasPogas));
        Series(shop, "ArmorUpB", 1, 4, n => Button("Pirksanas.Armor" + n, Obj("ArmorUpB" + n, active: false), armori, pirksanasPogas));

        var zhurnalsObj = Obj("Zhurnals", active: false);
        var zhurnals = zhurnalsObj.AddComponent<Zhurnals>();
        // Only the first page, lapa1, starts visible.
        Series(zhurnals, "lapa", 1, 5, n => Obj("lapa" + n, active: n == 1));
        zhurnals.zhurnals = zhurnalsObj;
        zhurnals.CollectPages = Obj("CollectPages", active: false);
        zhurnals.SavaksanasSkanja = savaksanasSkanja;

        var pogas = Obj("Pogas").AddComponent<Pogas>();
        pogas.gaisma = Obj("gaisma");
        pogas.gaisma.AddComponent<Light>();
        pogas.karte = Obj("karte", active: false);
        pogas.gun = gun;
        pogas.roka = Obj("roka");
        pogas.menu = pirksanasPogas;
        pogas.sensor = sensori;
        pogas.guns = guns;
        pogas.armor = armori;
        pogas.Starts = Obj("Starts");
        pogas.Settings = Obj("Settings", active: false);
        pogas.Zhurnals = zhurnalsObj;
        pogas.Click = click;
        pogas.RadioS = SoundPrefab("RadioS");
        pogas.LvlPanel = lvlPanel;
        pogas.detiles = Obj("detiles");
        // Voice0 to Voice6 are prefabs, each with DestroyVoice attached. Their copies start
        // playing at once.
        Series(pogas, "Voice", 0, 6, n =>
        {
            var voice = SoundPrefab("Voice" + n);
            voice.AddComponent<DestroyVoice>();
            return voice;
        });

        for (int id = 1; id <= 2; id++)
        {
            // Lapa1 and Lapa2 sit at x offsets 3 and 6 with z offset 3. The candles sit at the
            // same x offsets with z offset -3.
            var lapa = Solid("Lapa" + id, Near(3f * id, 0f, 3f)).AddComponent<Lapa>();
            lapa.ID = id;
            lapa.SavaksanasSkanja = savaksanasSkanja;
            Solid("Svece" + id, Near(3f * id, 0f, -3f)).AddComponent<Svece>().ID = id;
        }
        var durvis = Solid("Durvis", Near(2f, 0f, 0f)).AddComponent<Durvis>();
        durvis.Player = player.transform;
        durvis.Atvert = Sound("Atvert");
        durvis.Aizvert = Sound("Aizvert");
        var sensor = Solid("CheckPc", Near(0f, 0f, -6f)).AddComponent<CheckPc>();
        sensor.alarm = Obj("alarm");
        // This clip belongs to no object. PlayClipAtPoint records its name in Engine.Played.
        sensor.alarmSound = new AudioClip { name = "alarmSound" };
        Obj("SensLampa", Near(0f, 3f, -6f)).AddComponent<SensLampa>().Player = player.transform;
        var figure = Obj("JumpKustiba", Near(0f, 0f, 15f)).AddComponent<JumpKustiba>();
        figure.target = Obj("target", Near(0f, 0f, 12f)).transform;
        figure.Skarap = Sound("Skarap");
        figure.speed = 5f;
        var trap = Solid("UnCheckVecais", Near(6f, 0f, 0f)).AddComponent<UnCheckVecais>();
        trap.block = Prefab("block", Near(6f, 0f, 0f));
        trap.KludaLight = Obj("KludaLight");
        trap.KludaLight.AddComponent<Light>();
        Solid("CoinPickup", Near(0f, 0f, 4f)).AddComponent<CoinPickup>().CoinSound = new AudioClip { name = "CoinSound" };
        Solid("Floor", Near(0f, -1f, 0f));
        var impact = Solid("ImpactAudio", Near(0f, 2f, 2f));
        impact.AddComponent<AudioSource>();
        impact.AddComponent<ImpactAudio>();

        var enemy = Solid("EnemyMove", Near(0f, 0f, -40f)).AddComponent<EnemyMove>();
        enemy.Player = player.transform;
        enemy.gun = gun;
        enemy.guiSkin = skin;
        var red = Prefab("EnemyMove2Red", Near(12f, 0f, 0f)).AddComponent<EnemyMove2Red>();
        // This chain relies on the ghost loop having already filled clock.GhostLounch. EnemyMove2
        // leads to the red prefab, which leads to the first ghost.
        red.Next = clock.GhostLounch;
        red.guiSkin = skin;
        var enemy2 = Solid("EnemyMove2", Near(40f, 0f, 0f)).AddComponent<EnemyMove2>();
        enemy2.Next = red.gameObject;
        enemy2.guiSkin = skin;

        var shot = Obj("shaviens", Spawn).AddComponent<shaviens>();
        shot.Player = player.transform;
        shot.saviens = Prefab("saviens");
        Obj("tree", Near(5f, 0f, 5f)).AddComponent<tree>();
        var cycler = Obj("p", Near(-5f, 0f, 5f));
        cycler.AddComponent<Renderer>();
        // Sets texture1 to texture3, each a blank Texture2D carrying its own name.
        Series(cycler.AddComponent<p>(), "texture", 1, 3, n => new Texture2D { name = "texture" + n });
        Obj("IntDestroy").AddComponent<IntDestroy>().Noilgums = 5;
    }
}
