// The host's part of what Unity does: the game's scenes built in code (scene files are not
// written) and the assets the scripts load from Resources. Art and tuning are plain placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs from Engine.Load after it has cleared the previous scene's objects, so a
/// builder must create every object its scene needs from nothing.
/// </summary>
public static class Scenes
{
    /// <summary>The host's names for the two selection scenes, which no script loads by name.</summary>
    public const string CarSelect = "CarSelect", LevelSelect = "LevelSelect";

    /// <summary>
    /// Set on the first Register call, so a second call neither rebuilds the resource assets nor
    /// registers the builders again.
    /// </summary>
    static bool registered;

    public static void Register()
    {
        if (registered) return;
        registered = true;
        // Engine.Load looks builders up by these keys. A name with no builder loads an empty
        // scene, since Load clears the objects and then builds nothing.
        Engine.Scenes[CarSelect] = BuildCarSelect;
        Engine.Scenes["MenuPrincipal"] = BuildMenu;
        Engine.Scenes[LevelSelect] = BuildLevelSelect;
        // Level1 to Level40 all share BuildLevel, so every numbered level is the same placeholder
        // track; Level41 or above would load empty.
        for (int level = 1; level <= 40; level++) Engine.Scenes["Level" + level] = BuildLevel;
        Engine.Scenes["TutoNew"] = BuildTutoNew;
        Engine.Scenes["Tuto2"] = () => new GameObject("Canvas").AddComponent<Tuto2>();
        // Each clip is a named placeholder AudioClip stored under the Resources path of the same
        // name.
        foreach (var name in new[] { "golpe", "golpe2", "GolpeCapo", "LightOnFX", "load", "Volcado", "Suspension",
            "RuedaRota2", "Brake", "EmpyGas", "Motor1Roto", "Motor2Roto", "Motor3Roto" })
            Engine.PutResource(name, Clip(name));
        Engine.PutResource("SnowMat", new Material { name = "SnowMat" });
        Engine.PutResource("PolvoMat", new Material { name = "PolvoMat" });
        // PutResource takes a GameObject out of the scene without marking it destroyed. The spark
        // prefab therefore runs no Start or Update itself, yet can still serve as an original for
        // Instantiate.
        var sparks = new GameObject("Chispas");
        sparks.AddComponent<Chispas>().Duracion = 0.3f;
        Engine.PutResource("Chispas", sparks);
        var exploded = new GameObject("CocheExplotado");
        exploded.AddComponent<SpriteRenderer>();
        // This one exploded-car object is handed to every pack's CocheScript below. Instantiate
        // remaps only references to objects inside the copied hierarchy, so each spawned car keeps
        // pointing at this same resource.
        Engine.PutResource("CocheExplotado", exploded);
        // Each of the seven cars has two resources: a display car for the selection scene and a
        // playable pack. For car 3 these are Coche3Falso/COCHE and Coche3/PackCoche.
        for (int car = 1; car <= 7; car++)
        {
            Engine.PutResource("Coche" + car + "Falso/COCHE", ShownCar(car));
            Engine.PutResource("Coche" + car + "/PackCoche", PackCoche(car, exploded));
        }
    }

    /// <summary>A trigger contact, sent to both objects as the physics would send it.</summary>
    public static void Trigger(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        // Object a is told first, with b's collider as the argument, and then b is told with a's
        // collider.
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    /// <summary>A collision at the given speed, with one contact point, sent to both objects.</summary>
    public static void Collide(GameObject a, GameObject b, float speed = 1, string message = "OnCollisionEnter2D")
    {
        // Both messages share one contact point at a's position, and the relative velocity is
        // mirrored. For speed 12, a gets (12, 0) with b as the other object, and b gets (-12, 0)
        // with a.
        var contacts = new[] { new ContactPoint2D { point = a.transform.position } };
        a.SendMessage(message, new Collision2D { gameObject = b, relativeVelocity = new Vector2(speed, 0), contacts = contacts });
        b.SendMessage(message, new Collision2D { gameObject = a, relativeVelocity = new Vector2(-speed, 0), contacts = contacts });
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Zone(string name, string tag, float x)
    {
        // Zones stand at y 0 at the given x and carry a plain Collider2D, which Trigger passes to
        // the other side. Ground zones are given tags equal to their names.
        var zone = new GameObject(name) { tag = tag };
        zone.transform.position = new Vector3(x, 0, 0);
        zone.AddComponent<Collider2D>();
        return zone;
    }

    public static void BuildCarSelect()
    {
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<AudioSource>();
        var select = canvas.AddComponent<CanvasCarSelect>();
        // The selection starts at car 1.
        select.CocheSeleccionado = 1;
        select.Sonido = Clip("Ok");
        select.Sonido2 = Clip("Click");
        // Click in Program presses Ok only while this Button is interactable.
        select.Boton = Child(canvas, "Boton");
        select.Boton.AddComponent<Button>();
        select.ComingImage = Child(canvas, "ComingImage");
        select.ComingImage.AddComponent<Image>();
        select.ComingImage.SetActive(false);
        // NombreCoche is a root object, not a child of the canvas, so it is found by name on its
        // own; Program reads the car name from its Text.
        new GameObject("NombreCoche").AddComponent<Text>();
        // The brake marker stands at x 450, tagged with its own name. Nothing moves the display
        // car there, so its contact is sent by hand.
        Zone("DetectorFrenada", "DetectorFrenada", 450);
    }

    public static GameObject ShownCar(int car)
    {
        // The root itself is named COCHE, so a copy made by Engine.Instantiate is named
        // COCHE(Clone). That is the name Program looks for in this scene.
        var coche = new GameObject("COCHE");
        coche.AddComponent<AudioSource>();
        coche.AddComponent<Rigidbody2D>();
        coche.AddComponent<PolygonCollider2D>();
        var select = coche.AddComponent<CocheSelect>();
        select.Nombre = "Car " + car;
        select.FrenoFX = Clip("FrenoFX");
        select.AcelFX = Clip("AcelFX");
        // Both wheels carry a Rigidbody2D, whose freezeRotation Program reads to tell whether the
        // wheels are locked.
        foreach (var name in new[] { "RuedaDel", "RuedaTras" })
        {
            var wheel = Child(coche, name);
            wheel.AddComponent<Rigidbody2D>();
            wheel.AddComponent<RuedasCarSelect>();
        }
        return coche;
    }

    public static void BuildMenu()
    {
        var rateador = new GameObject("Rateador").AddComponent<Rateador>();
        rateador.PanelRate = Child(rateador.gameObject, "PanelRate");
        rateador.PanelRate.SetActive(false);
        new GameObject("Earth").AddComponent<Earth>();
        new GameObject("RuedaMenu").AddComponent<RuedaMenu>();
        var car = new GameObject("CocheMenu");
        // The menu car starts moving right at 4 units per second. Its stop zone, untagged, stands
        // at x 5.
        car.AddComponent<Rigidbody2D>().velocity = new Vector2(4, 0);
        car.AddComponent<Collider2D>();
        car.AddComponent<CocheMenu>();
        Zone("ParadaCocheMenu", "Untagged", 5);
        new GameObject("Canvas").AddComponent<BacktoMenu>();
    }

    public static void BuildLevelSelect()
    {
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<AudioSource>();
        var select = canvas.AddComponent<CanvasLevelSelect>();
        select.Sonido = Clip("Click");
        select.AridButton = Tab(canvas, "AridButton");
        select.ForestButton = Tab(canvas, "ForestButton");
        select.SnowButton = Tab(canvas, "SnowButton");
        select.MarsButton = Tab(canvas, "MarsButton");
        select.Snow2Button = Tab(canvas, "Snow2Button");
        // Panel1's buttons start at Boton2 and the other panels' at Boton1; all run up to Boton10.
        select.Panel1 = Panel<Panel1Script>(canvas, "Panel1", 2);
        select.Panel2 = Panel<Panel2Script>(canvas, "Panel2", 1);
        select.Panel3 = Panel<Panel3Script>(canvas, "Panel3", 1);
        select.Panel4 = Panel<Panel4Script>(canvas, "Panel4", 1);
        select.Panel5 = Panel<Panel5Script>(canvas, "Panel5", 1);
    }

    static GameObject Tab(GameObject canvas, string name)
    {
        var tab = Child(canvas, name);
        tab.AddComponent<Image>();
        return tab;
    }

    /// <summary>
    /// Fills a level panel's script by reflection. It needs public fields named Sonido and Boton
    /// plus each number from firstButton to 10. GetField returns null for a missing name, and
    /// calling SetValue on null then throws.
    /// </summary>
    static GameObject Panel<T>(GameObject canvas, string name, int firstButton) where T : MonoBehaviour, new()
    {
        var panel = Child(canvas, name);
        panel.AddComponent<AudioSource>();
        var script = panel.AddComponent<T>();
        typeof(T).GetField("Sonido").SetValue(script, Clip("Click"));
        for (int i = firstButton; i <= 10; i++)
        {
            var button = Child(panel, "Boton" + i);
            button.AddComponent<Button>();
            typeof(T).GetField("Boton" + i).SetValue(script, button);
        }
        // Upgrade is optional. If the script has no public Upgrade field, the null-conditional
        // skips the whole call, so no Upgrade child is even created.
        typeof(T).GetField("Upgrade")?.SetValue(script, Child(panel, "Upgrade"));
        return panel;
    }

    public static void BuildTutoNew()
    {
        // A tutorial scene is a full level plus the zones below.
        BuildLevel();
        for (int i = 1; i <= 3; i++)
        {
            var panel = new GameObject("TutoPanel" + i);
            panel.SetActive(false);
            // The zones stand at x 10, 20 and 30. Each gets its own inactive TutoPanel, put into
            // all three of ff, Tuto2 and Tuto3, so every one of those fields refers to that zone's
            // panel.
            var zone = Zone("TutoZone" + i, "Untagged", 10 * i).AddComponent<Tuto1>();
            zone.Tuto = i;
            zone.ff = zone.Tuto2 = zone.Tuto3 = panel;
        }
    }

    public static void BuildLevel()
    {
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<AudioSource>();
        canvas.AddComponent<Animator>();
        var myCanvas = canvas.AddComponent<MyCanvas>();
        myCanvas.SonidoChangeFX = Clip("SonidoChangeFX");
        myCanvas.SonidoMarchasFX = Clip("SonidoMarchasFX");
        canvas.AddComponent<CanvasPropul>();
        var mode = Child(canvas, "X4");
        mode.AddComponent<Image>();
        var modeIcon = mode.AddComponent<BotonX4>();
        modeIcon.X2Sprite = new Sprite { name = "X2" };
        modeIcon.X4Sprite = new Sprite { name = "X4" };
        var steering = Child(canvas, "Volante");
        steering.AddComponent<Image>();
        var wheel = steering.AddComponent<Volante>();
        wheel.Sprite1 = new Sprite { name = "Left" };
        wheel.Sprite2 = new Sprite { name = "Right" };
        new GameObject("Canvas2").AddComponent<Animator>();
        // CanvasExit's Animator holds the Pause bool that Program reads after Escape; an unset
        // bool reads false.
        new GameObject("CanvasExit").AddComponent<Animator>();
        new GameObject("Crash").AddComponent<Image>().enabled = false;
        new GameObject("Informacion").AddComponent<Text>();
        new GameObject("InformacionSombra").AddComponent<Text>();
        new GameObject("H2o").AddComponent<RectTransform>();
        // Meta is only a position at x 100; the checkpoints below stand at 25, 50 and 75, all
        // before it.
        new GameObject("Meta").transform.position = new Vector3(100, 0, 0);
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<ParticleSystem>();
        camera.AddComponent<MyCamScript>();
        new GameObject("HacerRueda").AddComponent<AudioSource>().gameObject.AddComponent<HacerRueda>();
        new GameObject("SonidoFreno").AddComponent<AudioSource>().gameObject.AddComponent<SonidoFreno>();
        new GameObject("Propulsor").AddComponent<Propulsor>();
        for (int i = 1; i <= 3; i++)
        {
            // Checkpoint zones are tagged CheckPoint. Each has Texto and Sombra children with a
            // TextMesh, and Program reads the counter from Texto.
            var checkpoint = Zone("CheckPoint" + i, "CheckPoint", 25 * i);
            checkpoint.AddComponent<Animator>();
            checkpoint.AddComponent<AudioSource>();
            var script = checkpoint.AddComponent<ChaeckPont>();
            script.SonidoFX = Clip("SonidoFX");
            script.Texto = Child(checkpoint, "Texto");
            script.Texto.AddComponent<TextMesh>();
            script.Sombra = Child(checkpoint, "Sombra");
            script.Sombra.AddComponent<TextMesh>();
        }
        // Each of the six ground kinds gets one zone at x 0, named and tagged alike.
        // GameObject.Find("Terreno") therefore finds the zone that Program makes the wheels
        // collide with.
        foreach (var tag in new[] { "Terreno", "TerrenoSnow", "TerrenoIce", "Cueva", "Muerte", "Agua" }) Zone(tag, tag, 0);
        new GameObject("Fondo").AddComponent<SpriteRenderer>().gameObject.AddComponent<Oscurecedor>();
        new GameObject("Fondo2").AddComponent<SpriteRenderer>().gameObject.AddComponent<Oscurecedor2>();
        var spawn = new GameObject("CreaCoches");
        spawn.transform.position = new Vector3(0, 1, 0);
        // The spawner starts with a placeholder sprite; Program reports whether it is still shown
        // once the car is spawned.
        spawn.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "Placeholder" };
        spawn.AddComponent<CreaCoches>().Derecha = true;
    }

    public static GameObject PackCoche(int car, GameObject exploded)
    {
        var pack = new GameObject("PackCoche");
        // Instantiate renames only the pack root, to PackCoche(Clone); this child stays COCHE and
        // keeps the Coche tag.
        var coche = Child(pack, "COCHE");
        coche.tag = "Coche";
        coche.AddComponent<AudioSource>();
        // Mass 10 matters with the stub body. Each physics step changes its velocity by the
        // pending force over mass, so a force of 50 adds 5.
        coche.AddComponent<Rigidbody2D>().mass = 10;
        coche.AddComponent<PolygonCollider2D>();
        coche.AddComponent<CocheScript>().CocheExplotado = exploded;
        var front = Wheel(coche, "RuedaDel");
        front.AddComponent<RuedaDelScript1>().Pot4x4 = 1;
        // The snow and dust sprites start fully transparent, with alpha 0.
        Child(front, "NieveRuedaDel").AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        var dirt = Child(front, "PolvoRuedaDel");
        dirt.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        dirt.AddComponent<PolvoRuedas>();
        var rear = Wheel(coche, "RuedaTras");
        var rearScript = rear.AddComponent<RuedaTrasScript>();
        // The rear wheel gets Pot 2.5 and Pot4x4 1.5, while the front wheel gets only a Pot4x4 of
        // 1.
        rearScript.Pot = 2.5f;
        rearScript.Pot4x4 = 1.5f;
        var hood = Child(coche, "Capo");
        hood.tag = "Capo";
        hood.AddComponent<Rigidbody2D>();
        // The hood is a hinged child whose collider starts disabled.
        hood.AddComponent<PolygonCollider2D>().enabled = false;
        hood.AddComponent<HingeJoint2D>();
        hood.AddComponent<Capo>();
        // The detector's AudioSource, script and Collider2D are chained through .gameObject, so
        // all three land on the same child.
        Child(coche, "DetectorTecho").AddComponent<AudioSource>().gameObject.AddComponent<DetectorTecho>().gameObject.AddComponent<Collider2D>();
        Child(coche, "DetectorSuspension").AddComponent<AudioSource>().gameObject.AddComponent<Detectorsuspension>().gameObject.AddComponent<Collider2D>();
        var motor = Child(coche, "Motor");
        motor.AddComponent<Animator>();
        motor.AddComponent<ParticleSystem>();
        var engine = Child(coche, "SonidoMotor");
        // Started here, so the engine source is already playing before any script's Start.
        engine.AddComponent<AudioSource>().Play();
        // The seven cars take the three engine sound types in turn: car 1 gives 1, car 3 gives 3,
        // car 4 gives 1 again and car 7 gives 1.
        engine.AddComponent<SonidoMotor>().TipoSonido = 1 + (car - 1) % 3;
        foreach (var name in new[] { "PolvoDel", "PolvoTras" })
        {
            var dust = Child(coche, name);
            dust.AddComponent<ParticleSystem>();
            dust.AddComponent<Renderer>();
            dust.AddComponent<AudioSource>();
            dust.AddComponent<Polvo>().derrape = Clip("derrape");
        }
        Child(coche, "PolvoDel2").AddComponent<ParticleSystem>().gameObject.AddComponent<Polvo2>();
        Child(coche, "PolvoTras2").AddComponent<ParticleSystem>().gameObject.AddComponent<Polvo2>();
        var brakeLight = Child(coche, "LuzFreno");
        // Halo2 is a plain Behaviour on the same object; Program reads its enabled flag as the
        // brake light's state.
        brakeLight.AddComponent<LuzFreno>().Halo2 = brakeLight.AddComponent<Behaviour>();
        var headlights = Child(coche, "Focos");
        headlights.AddComponent<SpriteRenderer>().enabled = false;
        headlights.AddComponent<Focos>().Halo2 = headlights.AddComponent<Behaviour>();
        Child(coche, "Giro").AddComponent<ParticleSystem>();
        var windy = Child(coche, "Windy");
        // The wind source plays from the start at volume 0. Program reads its volume and the trail
        // time in the air and after landing.
        windy.AddComponent<AudioSource>().volume = 0;
        windy.GetComponent<AudioSource>().Play();
        windy.AddComponent<TrailRenderer>();
        Child(coche, "Windy2").AddComponent<TrailRenderer>();
        Child(coche, "CocheVuelca").AddComponent<ParticleSystem>();
        foreach (var name in new[] { "PropulsorDel", "PropulsorTras" })
        {
            var thruster = Child(coche, name);
            thruster.AddComponent<Rigidbody2D>();
            thruster.AddComponent<AudioSource>();
            thruster.AddComponent<ParticleSystem>();
        }
        return pack;
    }

    static GameObject Wheel(GameObject coche, string name)
    {
        var wheel = Child(coche, name);
        wheel.tag = "Rueda";
        // Each wheel adds another HingeJoint2D on the car body, linked to that wheel's
        // Rigidbody2D, so COCHE ends up with two joints.
        coche.AddComponent<HingeJoint2D>().connectedBody = wheel.AddComponent<Rigidbody2D>();
        wheel.AddComponent<AudioSource>();
        wheel.AddComponent<Collider2D>();
        return wheel;
    }
}
