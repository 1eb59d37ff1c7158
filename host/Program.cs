// The host that stands where Unity would: it loads the game's scenes on the engine stand-in and
// plays a first game through the scripts' own handlers, printing one line after each step.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the steps in a fixed order. Each step drives a script through a handler call, a message or
/// a contact sent by hand, runs some frames and then prints what changed. Later steps look up
/// objects that earlier steps created, so steps cannot be reordered or dropped freely.
/// </summary>
public static class Program
{
    /// <summary>
    /// Number of the last printed step; Say increments it before printing, so the first line reads
    /// 1.
    /// </summary>
    static int line;

    public static int Main()
    {
        // Builders must be registered before the first Load, because Engine.Load builds nothing
        // for a name it does not know.
        Scenes.Register();
        // Load builds the scene at once, but no script's Start runs until Run steps a frame.
        Engine.Load(Scenes.CarSelect);
        Run(0.5f);
        var carSelect = Find("Canvas").GetComponent<CanvasCarSelect>();
        Say("car selection", $"car {carSelect.CocheSeleccionado} drives in, presses allowed {carSelect.PuedoPulsar}");
        // Nothing moves the display car, so its arrival at the brake marker is sent by hand. The
        // display car is found under its instantiated name, with the (Clone) suffix that
        // Engine.Instantiate adds to a copy's root.
        Scenes.Trigger(Find("COCHE(Clone)"), Find("DetectorFrenada"));
        Run(0.1f);
        // The display car's rear wheel; its freezeRotation flag is read as the wheels being
        // locked.
        var shownWheel = Find("COCHE(Clone)").transform.Find("RuedaTras").GetComponent<Rigidbody2D>();
        Say("car at the brake marker", $"wheels locked {shownWheel.freezeRotation}, presses allowed {carSelect.PuedoPulsar}");
        carSelect.Mas();
        Run(0.5f);
        // The brake-marker contact is sent again, to whatever display car now carries that name.
        Scenes.Trigger(Find("COCHE(Clone)"), Find("DetectorFrenada"));
        Run(0.1f);
        Say("Mas", $"car {carSelect.CocheSeleccionado} \"{Find("NombreCoche").GetComponent<Text>().text}\", confirm enabled {carSelect.Boton.GetComponent<Button>().interactable}");
        Click(carSelect.Boton, carSelect.Ok);
        // 0.7 s is 35 frames. Engine.Step carries out a pending level switch only at the end of a
        // frame, so the scene name is read after stepping.
        Run(0.7f);
        Say("Ok", $"scene {Application.loadedLevelName}, car saved {PlayerPrefs.GetInt("Coche")}");

        Run(0.5f);
        // The menu car reaching its stop zone is sent by hand. Find returning null for Rateador is
        // printed as the prompt being removed.
        Scenes.Trigger(Find("CocheMenu"), Find("ParadaCocheMenu"));
        Say("main menu", $"PosRate {PlayerPrefs.GetInt("PosRate")}, rate prompt {(Find("Rateador") == null ? "removed" : "kept")}, menu car stopped at speed {Find("CocheMenu").GetComponent<Rigidbody2D>().velocity.x}");
        Application.LoadLevel(Scenes.LevelSelect);
        // One frame lets the new scene's scripts run Start before the tabs and panels are read.
        Run(0.1f);
        var worlds = Find("Canvas").GetComponent<CanvasLevelSelect>();
        Say("level selection", $"tab {PlayerPrefs.GetInt("Panel")}, Arid shown {worlds.Panel1.activeSelf}, Forest shown {worlds.Panel2.activeSelf}");
        worlds.PulsoArid();
        // The first level is chosen through Panel1's script, after the Arid tab is pressed.
        worlds.Panel1.GetComponent<Panel1Script>().Level1();
        Run(0.7f);
        Say("Arid, Level1", $"scene {Application.loadedLevelName}, level saved {PlayerPrefs.GetInt("Level")}");

        Run(0.2f);
        // Only the spawned pack's root gets the (Clone) suffix; its children keep their names.
        // That is why the car body is still found as COCHE and its wheels as RuedaDel and
        // RuedaTras.
        var car = Find("COCHE");
        var coche = car.GetComponent<CocheScript>();
        var front = Find("RuedaDel");
        var rear = Find("RuedaTras");
        Say("car spawned", $"car {PlayerPrefs.GetInt("Coche")} at x {car.transform.position.x}, placeholder sprite {(Find("CreaCoches").GetComponent<SpriteRenderer>().sprite == null ? "hidden" : "shown")}");
        // Of the scenes built in Scenes, only BuildTutoNew creates TutoZone and TutoPanel objects.
        // This step relies on the level button having led to that scene; otherwise Find returns
        // null here.
        Scenes.Trigger(Find("TutoZone1"), car);
        Run(0.5f);
        Say("tutorial zone", $"time scale {Time.timeScale}, audio {AudioListener.volume}, panel shown {Find("TutoPanel1") != null}");
        Find("TutoZone1").GetComponent<Tuto1>().Tuto1Completed();
        Run(0.1f);
        Say("Tuto1Completed", $"time scale {Time.timeScale}, audio {AudioListener.volume}");
        // Both wheels land at speed 1, a soft contact, with the ground zone tagged Terreno.
        Scenes.Collide(front, Find("Terreno"));
        Scenes.Collide(rear, Find("Terreno"));
        Run(0.1f);
        Say("wheels land on Terreno", $"front ground {front.GetComponent<RuedaDelScript1>().TocoSuelo}, rear ground {rear.GetComponent<RuedaTrasScript>().TocoSuelo}, flying {coche.Volando}");
        // The accelerator is pressed and held by broadcasting to the car and every child, then
        // released after 2 s (100 frames). The printed speed follows from Run's rolling rule, not
        // from the body's own forces.
        car.BroadcastMessage("PisadoAcel");
        car.BroadcastMessage("Acel");
        Run(2);
        car.BroadcastMessage("SuelotAcel");
        Say("accelerate 2 s", $"speed {coche.VelX:0.0}, rear spin {rear.GetComponent<Rigidbody2D>().angularVelocity:0}, engine pitch {Find("SonidoMotor").GetComponent<AudioSource>().pitch:0.00}, zoom {Find("Main Camera").GetComponent<Camera>().orthographicSize:0.00}");
        Scenes.Trigger(Find("CheckPoint1"), car);
        Run(0.5f);
        Say("checkpoint", $"counter {Find("CheckPoint1").GetComponent<ChaeckPont>().Texto.GetComponent<TextMesh>().text}");
        // Exit messages for both wheels leave the car with no ground contact, a jump lasting 1 s.
        Scenes.Collide(front, Find("Terreno"), 1, "OnCollisionExit2D");
        Scenes.Collide(rear, Find("Terreno"), 1, "OnCollisionExit2D");
        Run(1);
        Say("jump", $"flying {coche.Volando}, wind volume {Find("Windy").GetComponent<AudioSource>().volume:0.00}, trail {Find("Windy").GetComponent<TrailRenderer>().time:0.00}");
        Scenes.Collide(front, Find("Terreno"));
        Scenes.Collide(rear, Find("Terreno"));
        Run(0.2f);
        Say("land", $"flying {coche.Volando}, wind volume {Find("Windy").GetComponent<AudioSource>().volume:0.00}, trail {Find("Windy").GetComponent<TrailRenderer>().time:0.00}");
        coche.Change();
        Find("Canvas").GetComponent<MyCanvas>().SonidoVolante();
        Run(0.5f);
        Say("turn around", $"facing right {coche.Derecha}, scale x {car.transform.localScale.x}, camera lead {Find("Main Camera").GetComponent<MyCamScript>().Lateralidad:0.00}");
        coche.Change();
        Run(0.5f);
        Say("turn back", $"facing right {coche.Derecha}, scale x {car.transform.localScale.x}");
        Find("X4").GetComponent<BotonX4>().Cambio();
        Run(0.1f);
        Say("4x4", $"front X4 {front.GetComponent<RuedaDelScript1>().X4}, rear X4 {rear.GetComponent<RuedaTrasScript>().X4}, icon {Find("X4").GetComponent<Image>().sprite.name}");
        var thrusters = Find("Propulsor").GetComponent<Propulsor>();
        thrusters.PulsoDel();
        Find("Canvas").SendMessage("AAAADel");
        Run(1);
        Say("thruster", $"front thrust {thrusters.Pot}, tank {thrusters.H2o:0.00}, gauge {Find("H2o").GetComponent<RectTransform>().sizeDelta.y:0}");
        thrusters.SueltoDel();
        // Speed 12 makes a hard hit. A second hit follows after 3.1 s, and the state of the hood
        // and engine is printed after each.
        Scenes.Collide(car, Find("Terreno"), 12);
        Run(3.1f);
        Say("hard crash", $"hood loose {!Find("Capo").GetComponent<Rigidbody2D>().isKinematic}, hood ready to come off {coche.CapoAbierto}");
        Scenes.Collide(car, Find("Terreno"), 12);
        Run(1.3f);
        Say("second hard crash", $"\"{Find("Informacion").GetComponent<Text>().text}\", hood {(Find("Capo").transform.parent == null ? "off" : "on")}, engine clip {Find("SonidoMotor").GetComponent<AudioSource>().clip.name}, rear power {rear.GetComponent<RuedaTrasScript>().Pot}");
        // A pressed key counts only in the next frame, so exactly one 0.02 s frame is run before
        // reading the pause state.
        Engine.Press(KeyCode.Escape);
        Run(0.02f);
        Say("Escape", $"time scale {Time.timeScale}, engine muted {Find("SonidoMotor").GetComponent<AudioSource>().mute}, pause panel {Find("CanvasExit").GetComponent<Animator>().GetBool("Pause")}");
        Engine.Press(KeyCode.Escape);
        Run(0.02f);
        Say("Escape again", $"time scale {Time.timeScale}, engine muted {Find("SonidoMotor").GetComponent<AudioSource>().mute}, pause panel {Find("CanvasExit").GetComponent<Animator>().GetBool("Pause")}");
        // The spin is read before braking, so the print can show it before and after one frame.
        var spin = rear.GetComponent<Rigidbody2D>().angularVelocity;
        car.BroadcastMessage("PisoFreno");
        Find("SonidoFreno").SendMessage("Freno");
        Run(0.02f);
        Say("brake", $"rear spin {spin:0} -> {rear.GetComponent<Rigidbody2D>().angularVelocity:0}, brake light {Find("LuzFreno").GetComponent<LuzFreno>().Halo2.enabled}, skid sound {Find("SonidoFreno").GetComponent<AudioSource>().isPlaying}");
        return 0;
    }

    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>A button that is not interactable is not pressed.</summary>
    static void Click(GameObject button, Action handler)
    {
        if (button.GetComponent<Button>().interactable) handler();
    }

    /// <summary>Steps frames of 0.02 s. The stand-in has no physics: the car body is given the speed that its rear wheel's spin would roll it at.</summary>
    static void Run(float seconds)
    {
        // The frame count is the seconds divided by 0.02, rounded: 0.5 gives 25, 0.02 gives 1 and
        // 3.1 gives 155. Time.timeScale does not change the count, only the scaled delta inside
        // Engine.Step.
        for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
        {
            var car = Find("COCHE");
            // The x speed is the rear wheel's spin turned from degrees to radians and multiplied
            // by 0.3. It is negated, so negative spin drives right: -1000 degrees per second gives
            // about 5.24. It is set before each step, so only forces added in that step go on top.
            // The in-place assignment works because velocity is a field, not a property. In the
            // selection scene the display car is named COCHE(Clone), so nothing is driven there.
            if (car != null) car.GetComponent<Rigidbody2D>().velocity.x = -Find("RuedaTras").GetComponent<Rigidbody2D>().angularVelocity * (float)Math.PI / 180 * 0.3f;
            Engine.Step(0.02f);
        }
    }

    static void Say(string step, string state)
    {
        // The step number is padded to two places, so lines read " 1. car selection: ...".
        Console.WriteLine($"{++line,2}. {step}: {state}");
    }
}
