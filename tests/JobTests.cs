// One test for each job in JOBS.md, through the host's scenes and the handlers that the player's
// input and the physics would call.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void CarSelectionWaitsForTheMarkerStepsTheCarsAndSavesTheChoice()
    {
        Play.Open(Scenes.CarSelect);
        // A tenth of a second lets the scene spawn its first car, which the test then expects to
        // find under the name COCHE(Clone).
        Play.Run(0.1f);
        var select = Play.Get<CanvasCarSelect>("Canvas");
        var first = Play.Find("COCHE(Clone)");
        // A speed of 10 must come down to exactly 7 within a single 0.02-second step, so the
        // selection car is held at 7.
        first.GetComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
        Play.Run(0.02f);
        Assert.Equal(7, first.GetComponent<Rigidbody2D>().velocity.x);
        // This Mas comes before the car has touched DetectorFrenada, and the choice is expected to
        // be 1. Only after the trigger on the next line does a Mas move the choice to 2.
        select.Mas();
        Assert.Equal(1, select.CocheSeleccionado);
        Scenes.Trigger(first, Play.Find("DetectorFrenada"));
        Play.Run(0.02f);
        Assert.True(first.transform.Find("RuedaTras").GetComponent<Rigidbody2D>().freezeRotation);
        select.Mas();
        Play.Run(0.1f);
        Assert.Equal(2, select.CocheSeleccionado);
        Assert.Equal("Car 2", Play.Get<Text>("NombreCoche").text);
        // Once the choice has moved on, the front wheel's Freno must be cleared again, while the
        // rear wheel froze its rotation on reaching the marker.
        Assert.False(first.transform.Find("RuedaDel").GetComponent<RuedasCarSelect>().Freno);
        // Renaming the old car separates it from the next COCHE(Clone). Two seconds later nothing
        // with the new name may remain in the scene.
        first.name = "Car 1 leaving";
        Play.Run(2);
        Assert.Null(Play.Find("Car 1 leaving"));
        // Each further Mas or Menos only counts after the current car has reached the marker, so
        // every step is preceded by a trigger.
        Scenes.Trigger(Play.Find("COCHE(Clone)"), Play.Find("DetectorFrenada"));
        select.Mas();
        Play.Run(0.1f);
        // At choice 3 the Boton button goes non-interactable and ComingImage is shown. Menos back
        // to 2 must enable the button again.
        Assert.False(select.Boton.GetComponent<Button>().interactable);
        Assert.True(select.ComingImage.activeSelf);
        Scenes.Trigger(Play.Find("COCHE(Clone)"), Play.Find("DetectorFrenada"));
        select.Menos();
        Play.Run(0.1f);
        Assert.True(select.Boton.GetComponent<Button>().interactable);
        // Ok stores choice 2 under "Coche" at once. The scene still reads CarSelect at 0.5 seconds
        // and reads MenuPrincipal by 0.62, so the load waits somewhere between the two.
        select.Ok();
        Play.Run(0.5f);
        Assert.Equal(2, PlayerPrefs.GetInt("Coche"));
        Assert.Equal(Scenes.CarSelect, Application.loadedLevelName);
        Play.Run(0.12f);
        Assert.Equal("MenuPrincipal", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuSeedsTheRatePromptShowsItOnARollOfThreeAndLoadsItsScenes()
    {
        Play.Open("MenuPrincipal");
        // The first visit must store 10 under PosRate and must not leave a Rateador object,
        // because the prompt only appears on a roll of 3.
        Play.Run(0.1f);
        Assert.Equal(10, PlayerPrefs.GetInt("PosRate"));
        Assert.Null(Play.Find("Rateador"));
        // Rotate builds each turn with Quaternion.Euler, and Axis puts sin(angle/2) in the turned
        // component. A positive y on Earth and a negative z on RuedaMenu therefore show turns in
        // opposite senses.
        Assert.True(Play.Find("Earth").transform.rotation.y > 0);
        Assert.True(Play.Find("RuedaMenu").transform.rotation.z < 0);
        // Reaching ParadaCocheMenu must stop the menu car dead and make its body kinematic.
        Scenes.Trigger(Play.Find("CocheMenu"), Play.Find("ParadaCocheMenu"));
        var menuCar = Play.Get<Rigidbody2D>("CocheMenu");
        Assert.Equal(0, menuCar.velocity.x);
        Assert.True(menuCar.isKinematic);

        UnityEngine.Random.InitState(1); // the roll from 1 to 9 comes out 3
        // Engine.Load starts the menu again, so its roll uses the generator reseeded just above.
        Engine.Load("MenuPrincipal");
        Play.Run(0.02f);
        var rate = Play.Get<Rateador>("Rateador");
        Assert.True(rate.PanelRate.activeSelf);
        // NotNow raises the stored PosRate from 10 to 17 and hides PanelRate. RateNow sets Rateado
        // to 1.
        rate.NotNow();
        Assert.Equal(17, PlayerPrefs.GetInt("PosRate"));
        Assert.False(rate.PanelRate.activeSelf);
        // The stub's OpenURL only writes a line to the console, so standard output is captured
        // around RateNow. It is restored right after the call so later output goes back to the
        // real console.
        var console = new StringWriter();
        var output = Console.Out;
        Console.SetOut(console);
        rate.RateNow();
        Console.SetOut(output);
        Assert.Equal(1, PlayerPrefs.GetInt("Rateado"));
        Assert.Contains("OpenURL https://", console.ToString());
        // The same Canvas holds BacktoMenu. Each call must take effect within one 0.02-second
        // frame, since Application.LoadLevel only queues the scene for the end of the frame.
        var back = Play.Get<BacktoMenu>("Canvas");
        back.FullVersion();
        Play.Run(0.02f);
        Assert.Equal("FullVersion", Application.loadedLevelName);
        back.BackToMenu();
        Play.Run(0.02f);
        Assert.Equal("MenuPrincipal", Application.loadedLevelName);
    }

    [Fact]
    public void WorldTabsShowOnePanelWhitenTheirButtonAndReopenOnTheStoredTab()
    {
        Play.Open(Scenes.LevelSelect);
        Play.Run(0.02f);
        var tabs = Play.Get<CanvasLevelSelect>("Canvas");
        // With nothing stored, the first tab, Panel1, is open and AridButton is white.
        Assert.True(tabs.Panel1.activeSelf);
        Assert.Equal(Color.white, tabs.AridButton.GetComponent<Image>().color);
        tabs.PulsoMars();
        var panels = new[] { tabs.Panel1, tabs.Panel2, tabs.Panel3, tabs.Panel4, tabs.Panel5 };
        // PulsoMars must leave exactly the fourth of the five panels active. It must whiten
        // MarsButton and grey the previous one.
        Assert.Equal(new[] { false, false, false, true, false }, panels.Select(panel => panel.activeSelf));
        Assert.Equal(Color.white, tabs.MarsButton.GetComponent<Image>().color);
        Assert.Equal(Color.grey, tabs.AridButton.GetComponent<Image>().color);
        // The tab is saved as 4 under "Panel". The stub's PlayerPrefs keep values in memory across
        // Engine.Load, so the reloaded scene reopens on Panel4 and not on Panel1.
        Assert.Equal(4, PlayerPrefs.GetInt("Panel"));
        Engine.Load(Scenes.LevelSelect);
        Play.Run(0.02f);
        tabs = Play.Get<CanvasLevelSelect>("Canvas");
        Assert.True(tabs.Panel4.activeSelf);
        Assert.False(tabs.Panel1.activeSelf);
        // Engine.Press feeds Input.GetKeyDown for the coming frame, and one frame must be enough
        // for Escape to load MenuPrincipal.
        Engine.Press(KeyCode.Escape);
        Play.Run(0.02f);
        Assert.Equal("MenuPrincipal", Application.loadedLevelName);
    }

    [Fact]
    public void LevelButtonsFollowProgressAndLoadTheirSceneAfterTheClick()
    {
        // With AridDesbloqueado at 3, Arid's third level button must be interactable and the
        // fourth must not.
        Play.Open(Scenes.LevelSelect, ("AridDesbloqueado", 3), ("Coche", 1));
        Play.Run(0.02f);
        var tabs = Play.Get<CanvasLevelSelect>("Canvas");
        var arid = Play.Get<Panel1Script>("Panel1");
        Assert.True(arid.Boton3.GetComponent<Button>().interactable);
        Assert.False(arid.Boton4.GetComponent<Button>().interactable);
        tabs.PulsoForest();
        Play.Run(0.02f);
        var forest = Play.Get<Panel2Script>("Panel2");
        // Forest is still locked with these values: its first button is off and its Upgrade object
        // is shown.
        Assert.False(forest.Boton1.GetComponent<Button>().interactable);
        Assert.True(forest.Upgrade.activeSelf);
        tabs.PulsoArid();
        // Level1 stores 1 under "Level" at once. As with the car choice, the scene changes between
        // 0.5 and 0.62 seconds, and it goes to TutoNew rather than to a scene named after the
        // level.
        arid.Level1();
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Play.Run(0.5f);
        Assert.Equal(Scenes.LevelSelect, Application.loadedLevelName);
        Play.Run(0.12f);
        Assert.Equal("TutoNew", Application.loadedLevelName);

        // With FullGame set to 1, the Mars panel hides Upgrade and enables its first button.
        Play.Open(Scenes.LevelSelect, ("FullGame", 1), ("Coche", 1));
        Play.Run(0.02f);
        Play.Get<CanvasLevelSelect>("Canvas").PulsoMars();
        Play.Run(0.02f);
        var mars = Play.Get<Panel4Script>("Panel4");
        Assert.False(mars.Upgrade.activeSelf);
        Assert.True(mars.Boton1.GetComponent<Button>().interactable);
        // Level31 must store 31 and load Tuto2 within 0.62 seconds.
        mars.Level31();
        Play.Run(0.62f);
        Assert.Equal(31, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Tuto2", Application.loadedLevelName);
    }

    [Fact]
    public void StarsShowForAFinishedWorldAfterASecondWithTheMessageOfTheLevel()
    {
        // With these stored values, the test expects star 1 to be filled, star 2 to stay empty,
        // and the Snow message to be shown.
        Play.Open("Stars", ("AridDesbloqueado", 11), ("ForestDesbloqueado", 20), ("Level", 30));
        // One Sprite instance is shared so that Assert.Same can tell the filled star from the
        // empty one.
        var gotStar = new Sprite();
        var arid = Star(1, gotStar);
        var forest = Star(2, gotStar);
        // The Stars scene's objects are built here by hand after Open, each with the components
        // its script reads.
        var label = new GameObject("Text").AddComponent<Text>();
        var message = new GameObject("Message").AddComponent<Text>();
        message.gameObject.AddComponent<CanvasStarText>();
        var canvas = new GameObject("CanvasStar");
        canvas.AddComponent<AudioSource>();
        var coin = canvas.AddComponent<CanvasStar>();
        coin.CoinFx = new AudioClip();
        // At 0.9 seconds the sprite is still empty, and at 1.02 it is set, so the stars appear
        // after roughly one second.
        Play.Run(0.9f);
        Assert.Null(arid.sprite);
        Play.Run(0.12f);
        Assert.Same(gotStar, arid.sprite);
        Assert.Null(forest.sprite);
        Assert.Equal("You got the Snow star !!!", label.text);
        Assert.Equal("You got the Snow star !!!", message.text);
        // Coin must play CoinFx as a one-shot on the canvas's own AudioSource.
        coin.Coin();
        Assert.Same(coin.CoinFx, canvas.GetComponent<AudioSource>().oneShotClip);
    }

    /// <summary>
    /// Builds a star named "Star" plus the world number. Image is added first, so it already exists
    /// when AddComponent runs Stars' Awake. Star and ConEstrella are set only after Awake, so only
    /// code that runs later sees them.
    /// </summary>
    static Image Star(int world, Sprite gotStar)
    {
        var star = new GameObject("Star" + world);
        var image = star.AddComponent<Image>();
        var script = star.AddComponent<Stars>();
        script.Star = world;
        script.ConEstrella = gotStar;
        return image;
    }

    [Fact]
    public void TutorialZonePausesOnceAndTheCompletedButtonResumes()
    {
        Play.Open("TutoNew", ("Coche", 1));
        Play.Run(0.02f);
        var zone = Play.Get<Tuto1>("TutoZone1");
        // Entering the zone must freeze the game: timeScale and AudioListener.volume both go to 0.
        Scenes.Trigger(zone.gameObject, Play.Find("COCHE"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(zone.ff.activeSelf);
        // Tuto1Completed restores both values to 1. A second pass through the same zone must not
        // pause again.
        zone.Tuto1Completed();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(zone.ff.activeSelf);
        Scenes.Trigger(zone.gameObject, Play.Find("COCHE"));
        Assert.Equal(1, Time.timeScale);

        Play.Open("Tuto2", ("Coche", 1));
        // CargaLevelMars is called without a frame first, and the next frame must load Level31.
        Play.Get<Tuto2>("Canvas").CargaLevelMars();
        Play.Run(0.02f);
        Assert.Equal("Level31", Application.loadedLevelName);
    }

    [Fact]
    public void SpawnPointLoadsTheStoredCarHidesItsSpriteAndTurnsItWhenNotFacingRight()
    {
        Play.Open("Level1", ("Coche", 3));
        // Derecha is cleared before any frame runs, yet the car already exists at height 1 and its
        // sprite is already hidden.
        Play.Get<CreaCoches>("CreaCoches").Derecha = false;
        Assert.Null(Play.Get<SpriteRenderer>("CreaCoches").sprite);
        var car = Play.Find("COCHE");
        Assert.Equal(1, car.transform.position.y);
        // At 0.06 seconds the car still faces right. By 0.12 seconds it has turned, with
        // localScale.x at -1.
        Play.Run(0.06f);
        Assert.True(car.GetComponent<CocheScript>().Derecha);
        Play.Run(0.06f);
        Assert.False(car.GetComponent<CocheScript>().Derecha);
        Assert.Equal(-1, car.transform.localScale.x);
        // Car 3's engine source must carry a clip named Motor3Roto.
        Assert.Equal("Motor3Roto", Play.Get<SonidoMotor>("SonidoMotor").SonidoMotor2.name);
    }

    [Fact]
    public void PedalsDriveTheWheelsByFacingAndTheBrakeStopsThem()
    {
        var car = Play.Level();
        var front = Play.Find("RuedaDel");
        var rear = Play.Find("RuedaTras");
        // Play.Land must give the front wheel TocoSuelo and set the Tierra flag on the front dust.
        Play.Land();
        Assert.True(front.GetComponent<RuedaDelScript1>().TocoSuelo);
        Assert.True(Play.Get<Polvo>("PolvoDel").Tierra);
        // BroadcastMessage sends to the car and then recursively to every child, so both wheel
        // scripts receive the pedal messages.
        car.BroadcastMessage("PisoFreno");
        Play.Run(0.06f);
        Assert.True(front.GetComponent<Rigidbody2D>().freezeRotation);
        Assert.Equal(0, front.GetComponent<Rigidbody2D>().angularVelocity);
        car.BroadcastMessage("SueltoFreno");
        car.BroadcastMessage("PisadoAcel");
        // After 0.2 seconds of throttle, the rear spin must lie between -2500 and -1730 while the
        // front wheel stays at 0.
        Play.Run(0.2f);
        Assert.InRange(rear.GetComponent<Rigidbody2D>().angularVelocity, -2500, -1730);
        Assert.Equal(0, front.GetComponent<Rigidbody2D>().angularVelocity);
        // After Cambio and a turn to face left, the throttle must drive the front wheel the other
        // way, giving a positive spin.
        Play.Get<BotonX4>("X4").Cambio();
        car.GetComponent<CocheScript>().Change();
        Play.Run(0.1f);
        Assert.True(front.GetComponent<Rigidbody2D>().angularVelocity > 0);
        // The brake must freeze the front wheel at 0 and bring the rear to within 50 of 0. It
        // plays "Brake" on the front wheel and lights Halo2 until SueltoFreno.
        car.BroadcastMessage("PisoFreno");
        Play.Run(0.02f);
        Assert.True(front.GetComponent<Rigidbody2D>().freezeRotation);
        Assert.Equal(0, front.GetComponent<Rigidbody2D>().angularVelocity);
        Assert.InRange(rear.GetComponent<Rigidbody2D>().angularVelocity, -50, 50);
        Assert.Equal("Brake", front.GetComponent<AudioSource>().oneShotClip.name);
        var brakeLight = Play.Get<LuzFreno>("LuzFreno").Halo2;
        Assert.True(brakeLight.enabled);
        car.BroadcastMessage("SueltoFreno");
        Play.Run(0.02f);
        Assert.False(brakeLight.enabled);
        // Leaving the ground clears TocoSuelo. Touching TerrenoIce sets it again but must leave
        // both the Tierra and Snow dust flags off.
        Scenes.Collide(rear, Play.Find("Terreno"), 1, "OnCollisionExit2D");
        Assert.False(rear.GetComponent<RuedaTrasScript>().TocoSuelo);
        Scenes.Collide(front, Play.Find("TerrenoIce"));
        Assert.True(front.GetComponent<RuedaDelScript1>().TocoSuelo);
        Assert.False(Play.Get<Polvo>("PolvoDel").Tierra || Play.Get<Polvo>("PolvoDel").Snow);
        Scenes.Collide(front, Play.Find("TerrenoIce"), 1, "OnCollisionExit2D");
        Assert.False(front.GetComponent<RuedaDelScript1>().TocoSuelo);

        // The spare wheel gets its body and AudioSource before RuedaDelPrueba, so they exist when
        // AddComponent runs its Awake. The frame before the first message gives the engine a
        // chance to run the script's first update.
        var spare = new GameObject("RuedaDelPrueba");
        spare.AddComponent<Rigidbody2D>();
        spare.AddComponent<AudioSource>();
        var prueba = spare.AddComponent<RuedaDelPrueba>();
        prueba.Pot4x4 = 1;
        prueba.X4 = true;
        Play.Run(0.02f);
        spare.SendMessage("PisadoAcel");
        Play.Run(0.04f);
        Assert.True(spare.GetComponent<Rigidbody2D>().angularVelocity < 0);
        spare.SendMessage("PisoFreno");
        Play.Run(0.02f);
        Assert.Equal(0, spare.GetComponent<Rigidbody2D>().angularVelocity);
        Assert.Equal("Brake", spare.GetComponent<AudioSource>().oneShotClip.name);
    }

    [Fact]
    public void WheelEffectsFollowTheTerrainTheSpinAndTheSuspension()
    {
        var car = Play.Level();
        var front = Play.Find("RuedaDel");
        // Color32 divides each channel by 255, so (141, 103, 75, 0) becomes about (0.553, 0.404,
        // 0.294, 0). The dirt sprite starts fully transparent.
        var dirt = Play.Get<SpriteRenderer>("PolvoRuedaDel");
        Assert.Equal((Color)new Color32(141, 103, 75, 0), dirt.color);
        Play.Land();
        Play.Run(0.04f);
        Assert.True(Play.Get<AudioSource>("HacerRueda").isPlaying);
        Assert.True(Play.Get<ParticleSystem>("PolvoTras2").isPlaying);
        Assert.Equal(Color.black, Play.Get<ParticleSystem>("PolvoDel2").startColor);
        Assert.Equal("PolvoMat", Play.Get<Renderer>("PolvoDel").material.name);

        // Ten stay contacts on Terreno while spinning at -500 must raise the dirt alpha to 0.01 to
        // four places.
        front.GetComponent<Rigidbody2D>().angularVelocity = -500;
        for (int i = 0; i < 10; i++) Scenes.Collide(front, Play.Find("Terreno"), 1, "OnCollisionStay2D");
        Assert.Equal(0.01f, dirt.color.a, 4);
        // Water must wash the dirt back below that 0.01.
        Scenes.Trigger(front, Play.Find("Agua"), "OnTriggerStay2D");
        Assert.True(dirt.color.a < 0.01f);
        // Ten contacts on TerrenoSnow must raise the snow sprite's alpha to 0.1.
        for (int i = 0; i < 10; i++) Scenes.Collide(front, Play.Find("TerrenoSnow"), 1, "OnCollisionStay2D");
        Assert.Equal(0.1f, Play.Get<SpriteRenderer>("NieveRuedaDel").color.a, 4);
        // A new snow contact switches the front dust material to SnowMat and its start colour from
        // black to white.
        Scenes.Collide(front, Play.Find("TerrenoSnow"));
        Play.Run(0.02f);
        Assert.Equal("SnowMat", Play.Get<Renderer>("PolvoDel").material.name);
        Assert.Equal(Color.white, Play.Get<ParticleSystem>("PolvoDel2").startColor);

        // The suspension detector plays "Suspension" and starts the front dust. The dust must stop
        // again within 0.22 seconds.
        Scenes.Trigger(Play.Find("DetectorSuspension"), front);
        Assert.Equal("Suspension", Play.Get<AudioSource>("DetectorSuspension").oneShotClip.name);
        Assert.True(Play.Get<ParticleSystem>("PolvoDel").isPlaying);
        Play.Run(0.22f);
        Assert.False(Play.Get<ParticleSystem>("PolvoDel").isPlaying);

        // Braking at a speed of 5 must start the rear dust and the "derrape" one-shot.
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
        car.BroadcastMessage("PisoFreno");
        Play.Run(0.04f);
        Assert.True(Play.Get<ParticleSystem>("PolvoTras").isPlaying);
        Assert.Equal("derrape", Play.Get<AudioSource>("PolvoTras").oneShotClip.name);
    }

    [Fact]
    public void FourByFourSwitchFlipsTheModeBothWheelsAndTheIcon()
    {
        Play.Level();
        var mode = Play.Get<BotonX4>("X4");
        // Each Cambio flips X4 on both wheel scripts and swaps the X4 image between X4Sprite and
        // X2Sprite. A frame is run before each check.
        mode.Cambio();
        Play.Run(0.02f);
        Assert.True(Play.Get<RuedaDelScript1>("RuedaDel").X4);
        Assert.True(Play.Get<RuedaTrasScript>("RuedaTras").X4);
        Assert.Same(mode.X4Sprite, Play.Get<Image>("X4").sprite);
        mode.Cambio();
        Play.Run(0.02f);
        Assert.False(Play.Get<RuedaDelScript1>("RuedaDel").X4);
        Assert.False(Play.Get<RuedaTrasScript>("RuedaTras").X4);
        Assert.Same(mode.X2Sprite, Play.Get<Image>("X4").sprite);
    }

    [Fact]
    public void TurningAroundMirrorsTheCarUnlessOverturnedOrFinished()
    {
        var car = Play.Level();
        var coche = car.GetComponent<CocheScript>();
        var camera = Play.Get<MyCamScript>("Main Camera");
        // After a second facing right, Lateralidad must be positive.
        Play.Run(1);
        Assert.True(camera.Lateralidad > 0);
        // Change turns the car at once: localScale.x goes to -1, both wheels lose Derecha, and
        // Giro starts playing.
        coche.Change();
        Assert.False(coche.Derecha);
        Assert.Equal(-1, car.transform.localScale.x);
        Assert.False(Play.Get<RuedaDelScript1>("RuedaDel").Derecha);
        Assert.False(Play.Get<RuedaTrasScript>("RuedaTras").Derecha);
        Assert.True(Play.Get<ParticleSystem>("Giro").isPlaying);
        // Two seconds later Volante shows Sprite1 and Lateralidad has turned negative.
        Play.Run(2);
        Assert.Same(Play.Get<Volante>("Volante").Sprite1, Play.Get<Image>("Volante").sprite);
        Assert.True(camera.Lateralidad < 0);
        // Derecha is already false here, so a Change that went through would set it true. Staying
        // false shows that a roof on the ground blocks the turn, and afterwards Terminado blocks
        // it too.
        Scenes.Trigger(Play.Find("DetectorTecho"), Play.Find("Terreno"));
        coche.Change();
        Assert.False(coche.Derecha);
        Scenes.Trigger(Play.Find("DetectorTecho"), Play.Find("Terreno"), "OnTriggerExit2D");
        coche.Terminado = true;
        coche.Change();
        Assert.False(coche.Derecha);
    }

    [Fact]
    public void AirtimeGrowsTheWindAfterAMomentAndLandingCutsIt()
    {
        var car = Play.Level();
        var coche = car.GetComponent<CocheScript>();
        var wind = Play.Get<AudioSource>("Windy");
        var trail = Play.Get<TrailRenderer>("Windy2");
        // After 0.2 seconds in the air the car counts as flying, but the wind is still silent. By
        // one second it plays at some volume and the trail has length.
        Play.Run(0.2f);
        Assert.True(coche.Volando);
        Assert.Equal(0, wind.volume);
        Play.Run(0.8f);
        Assert.True(wind.isPlaying && wind.volume > 0);
        var length = trail.time;
        Assert.True(length > 0);
        // Landing must set the wind volume to 0 and shorten the trail below the length it had in
        // the air.
        Play.Land();
        Play.Run(0.02f);
        Assert.False(coche.Volando);
        Assert.Equal(0, wind.volume);
        Assert.True(trail.time < length);
        // A speed of -1.5 sets VelDerrape and 0.5 clears it, so the check holds for backward
        // motion as well.
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(-1.5f, 0);
        Play.Run(0.02f);
        Assert.True(coche.VelDerrape);
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(0.5f, 0);
        Play.Run(0.02f);
        Assert.False(coche.VelDerrape);
    }

    [Fact]
    public void CrashesSoundSparkLoosenThenKnockOffTheHoodAndABrokenJointFreesItsWheel()
    {
        var car = Play.Level();
        var coche = car.GetComponent<CocheScript>();
        var sound = car.GetComponent<AudioSource>();
        var hood = Play.Find("Capo");
        // A force-4 hit on the hood plays GolpeCapo at volume 2 and spawns sparks. The sparks must
        // be gone within 0.4 seconds.
        Scenes.Collide(car, hood, 4);
        Assert.Equal("GolpeCapo", sound.oneShotClip.name);
        Assert.Equal(2, sound.oneShotVolume);
        Assert.NotNull(Play.Find("Chispas(Clone)"));
        Play.Run(0.4f);
        Assert.Null(Play.Find("Chispas(Clone)"));
        // A force-12 hit plays golpe2. After 1.02 seconds the hood's body is dynamic and its
        // collider enabled, but CapoAbierto is only set after 2 more seconds.
        Scenes.Collide(car, Play.Find("Terreno"), 12);
        Assert.Equal("golpe2", sound.oneShotClip.name);
        Play.Run(1.02f);
        Assert.False(hood.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(hood.GetComponent<PolygonCollider2D>().enabled);
        Assert.False(coche.CapoAbierto);
        Play.Run(2);
        Assert.True(coche.CapoAbierto);
        // A second force-12 hit must detach the hood and disable its hinge. It breaks the engine:
        // Motor particles start, Motor1Roto plays, and "Car Damaged" appears with a red shadow.
        Scenes.Collide(car, Play.Find("Terreno"), 12);
        Play.Run(1.02f);
        Assert.Null(hood.transform.parent);
        Assert.False(hood.GetComponent<HingeJoint2D>().enabled);
        Assert.True(Play.Get<ParticleSystem>("Motor").isPlaying);
        var engine = Play.Get<AudioSource>("SonidoMotor");
        Assert.Equal("Motor1Roto", engine.clip.name);
        Assert.True(engine.isPlaying);
        Assert.Equal("Car Damaged", Play.Get<Text>("Informacion").text);
        Assert.Equal(Color.red, Play.Get<Text>("InformacionSombra").color);
        Play.Run(0.22f);
        // Within 0.22 seconds the wheel powers must drop to 12500 and 7500 on the rear and 5000 on
        // the front.
        Assert.Equal(12500, Play.Get<RuedaTrasScript>("RuedaTras").Pot);
        Assert.Equal(7500, Play.Get<RuedaTrasScript>("RuedaTras").Pot4x4);
        Assert.Equal(5000, Play.Get<RuedaDelScript1>("RuedaDel").Pot4x4);

        var front = Play.Find("RuedaDel");
        var rear = Play.Find("RuedaTras");
        // GetComponents returns an array and SendMessage loops over a copy of the component list,
        // so a joint removed during the loop does not disturb either one.
        foreach (var joint in car.GetComponents<HingeJoint2D>()) car.SendMessage("OnJointBreak2D", joint);
        Play.Run(0.02f);
        // Each broken joint must free its wheel, throwing the front one to (5, 10) and the rear
        // one to (-5, 10).
        Assert.Null(front.transform.parent);
        Assert.Equal(new Vector2(5, 10), front.GetComponent<Rigidbody2D>().velocity);
        Assert.Null(rear.transform.parent);
        Assert.Equal(new Vector2(-5, 10), rear.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void DeathShowsTheResetPromptExplodesTheCarAndResetReloadsTheLevel()
    {
        var car = Play.Level();
        // Touching Muerte sets Reset on the canvas animator and CocheMuerto at once.
        Scenes.Trigger(car, Play.Find("Muerte"));
        Assert.True(Play.Get<Animator>("Canvas").GetBool("Reset"));
        Assert.True(car.GetComponent<CocheScript>().CocheMuerto);
        // At 0.96 seconds the car is still there. By 1.02 seconds it has been replaced by
        // CocheExplotado(Clone), and the Crash image is shown.
        Play.Run(0.96f);
        Assert.NotNull(Play.Find("COCHE"));
        Play.Run(0.06f);
        Assert.Null(Play.Find("COCHE"));
        Assert.NotNull(Play.Find("CocheExplotado(Clone)"));
        Assert.True(Play.Get<Image>("Crash").enabled);
        // MyReset must reload Level1 with a fresh COCHE.
        Play.Get<MyCanvas>("Canvas").MyReset();
        Play.Run(0.02f);
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.NotNull(Play.Find("COCHE"));
        // Even with 2 stored under "Level" and Terminado set, MyReset still loads Level1 here.
        PlayerPrefs.SetInt("Level", 2);
        var canvas = Play.Get<MyCanvas>("Canvas");
        canvas.Terminado = true;
        canvas.MyReset();
        Play.Run(0.02f);
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void CavesTurnTheHeadlightsOnOnceAndDarkenTheScenery()
    {
        var car = Play.Level();
        var cave = Play.Find("Cueva");
        var sound = car.GetComponent<AudioSource>();
        var scenery = Play.Get<SpriteRenderer>("Fondo");
        var deepScenery = Play.Get<SpriteRenderer>("Fondo2");
        Scenes.Trigger(car, cave);
        Assert.True(car.GetComponent<CocheScript>().EnCueva);
        Assert.True(Play.Get<SpriteRenderer>("Focos").enabled);
        Assert.Equal("LightOnFX", sound.oneShotClip.name);
        // The one-shot clip is cleared so that the second entry can be seen to play nothing while
        // EnCueva is already set.
        sound.oneShotClip = null;
        Scenes.Trigger(car, cave);
        Assert.Null(sound.oneShotClip);
        Play.Run(2);
        var halo = Play.Get<Focos>("Focos").Halo2;
        Assert.True(halo.enabled);
        // After two seconds in the cave, each channel of Fondo must sit between 0.58 and 0.601,
        // and each channel of Fondo2 between 0.28 and 0.301.
        foreach (var channel in new[] { scenery.color.r, scenery.color.g, scenery.color.b }) Assert.InRange(channel, 0.58f, 0.601f);
        foreach (var channel in new[] { deepScenery.color.r, deepScenery.color.g, deepScenery.color.b }) Assert.InRange(channel, 0.28f, 0.301f);
        // Leaving turns the headlights off at once and Halo2 off within 0.1 seconds. Fondo2
        // returns to white while Fondo is brightening back past 0.62.
        Scenes.Trigger(car, cave, "OnTriggerExit2D");
        Assert.False(Play.Get<SpriteRenderer>("Focos").enabled);
        Play.Run(0.1f);
        Assert.False(halo.enabled);
        Assert.Equal(Color.white, deepScenery.color);
        Assert.True(scenery.color.r > 0.62f);
        // Once outside, entering the cave again plays LightOnFX again.
        Scenes.Trigger(car, cave);
        Assert.Equal("LightOnFX", sound.oneShotClip.name);
    }

    [Fact]
    public void EscapePausesAndResumesAndToMenuLeavesUnpaused()
    {
        var coche = Play.Level().GetComponent<CocheScript>();
        var engine = Play.Get<AudioSource>("SonidoMotor");
        var pausePanel = Play.Get<Animator>("CanvasExit");
        // Pausing sets timeScale to 0. Frames still run, because Time.deltaTime is the step times
        // timeScale and so just becomes 0, which lets the second Escape be read.
        Engine.Press(KeyCode.Escape);
        Play.Run(0.02f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(engine.mute);
        Assert.True(Play.Get<AudioSource>("Windy").mute);
        Assert.True(pausePanel.GetBool("Pause"));
        Engine.Press(KeyCode.Escape);
        Play.Run(0.02f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(engine.mute);
        Assert.False(pausePanel.GetBool("Pause"));
        // Escape followed by ToMenu must leave timeScale at 1 before the menu loads on the next
        // frame.
        coche.Escape();
        coche.ToMenu();
        Assert.Equal(1, Time.timeScale);
        Play.Run(0.02f);
        Assert.Equal("MenuPrincipal", Application.loadedLevelName);
    }

    [Fact]
    public void CheckpointsCountOnceEachAndTheThirdPointsBackToTheGoal()
    {
        var car = Play.Level();
        // The first trigger must show "1/3" within 0.42 seconds and set Ok on the checkpoint's
        // animator.
        Scenes.Trigger(Play.Find("CheckPoint1"), car);
        Play.Run(0.42f);
        Assert.Equal("1/3", Play.Get<ChaeckPont>("CheckPoint1").Texto.GetComponent<TextMesh>().text);
        Assert.True(Play.Get<Animator>("CheckPoint1").GetBool("Ok"));
        // Hitting the same checkpoint again must keep the stored count at 1.
        Scenes.Trigger(Play.Find("CheckPoint1"), car);
        Play.Run(0.42f);
        Assert.Equal(1, PlayerPrefs.GetInt("CheckPoint"));
        Scenes.Trigger(Play.Find("CheckPoint2"), car);
        Play.Run(0.42f);
        Assert.Equal("2/3", Play.Get<ChaeckPont>("CheckPoint2").Sombra.GetComponent<TextMesh>().text);
        // The third checkpoint shows "3/3" and points back to the goal. It sets the message, Dir 2
        // on Canvas2, and Panel on Canvas, and Panel clears again within 0.22 seconds.
        Scenes.Trigger(Play.Find("CheckPoint3"), car);
        Play.Run(0.42f);
        Assert.Equal("3/3", Play.Get<ChaeckPont>("CheckPoint3").Texto.GetComponent<TextMesh>().text);
        var message = Play.Get<Text>("Informacion");
        Assert.Equal("GO BACK TO THE GOAL", message.text);
        Assert.Equal(2, Play.Get<Animator>("Canvas2").GetInteger("Dir"));
        Assert.True(Play.Get<Animator>("Canvas").GetBool("Panel"));
        Play.Run(0.22f);
        Assert.False(Play.Get<Animator>("Canvas").GetBool("Panel"));
        // The message is blanked by hand, and it must stay blank, so the checkpoint does not write
        // it again.
        message.text = "";
        Play.Run(0.1f);
        Assert.Equal("", message.text);
    }

    [Fact]
    public void RoofOnTheGroundFlagsOverturnedAndPromptsAResetAfterFourSeconds()
    {
        Play.Level();
        var roof = Play.Find("DetectorTecho");
        var detector = roof.GetComponent<DetectorTecho>();
        var ground = Play.Find("Terreno");
        var canvas = Play.Get<Animator>("Canvas");
        // A roof touching Terreno sets Volcado, starts CocheVuelca and plays "Volcado". Leaving
        // the ground clears Volcado again.
        Scenes.Trigger(roof, ground);
        Assert.True(detector.Volcado);
        Assert.True(Play.Get<ParticleSystem>("CocheVuelca").isPlaying);
        Assert.Equal("Volcado", roof.GetComponent<AudioSource>().oneShotClip.name);
        Scenes.Trigger(roof, ground, "OnTriggerExit2D");
        Assert.False(detector.Volcado);
        // Staying overturned raises Reset between 3.9 and 4.02 seconds, and leaving the ground
        // clears it again.
        Scenes.Trigger(roof, ground);
        Play.Run(3.9f);
        Assert.False(canvas.GetBool("Reset"));
        Play.Run(0.12f);
        Assert.True(canvas.GetBool("Reset"));
        Scenes.Trigger(roof, ground, "OnTriggerExit2D");
        Assert.False(canvas.GetBool("Reset"));
    }

    [Fact]
    public void ThrustersFireForTheFacingDrainTheTankAndTheBurstLastsASecond()
    {
        var car = Play.Level();
        var thrusters = Play.Get<Propulsor>("Propulsor");
        var front = Play.Find("PropulsorDel");
        // Firing the front thruster sets Pot to 10000 and starts its sound and particles.
        thrusters.PulsoDel();
        Assert.Equal(10000, thrusters.Pot);
        Assert.True(front.GetComponent<AudioSource>().isPlaying);
        Assert.True(front.GetComponent<ParticleSystem>().isPlaying);
        // One second of firing leaves H2o between 0.72 and 0.76. The gauge height is H2o / 0.0045;
        // for example, 0.74 gives about 164.4.
        Play.Run(1);
        Assert.InRange(thrusters.H2o, 0.72f, 0.76f);
        Assert.Equal(thrusters.H2o / 0.0045f, Play.Get<RectTransform>("H2o").sizeDelta.y, 2);
        Assert.True(front.GetComponent<Rigidbody2D>().velocity.y > 0);
        // Releasing sets Pot to 0, and a second of rest refills H2o past 0.76.
        thrusters.SueltoDel();
        Assert.Equal(0, thrusters.Pot);
        Play.Run(1);
        Assert.True(thrusters.H2o > 0.76f);
        // With Max set and the car facing left, PulsoDel must drive Pot2 at 12000 and leave Pot at
        // 0.
        thrusters.Max = true;
        car.GetComponent<CocheScript>().Change();
        Play.Run(0.02f);
        thrusters.PulsoDel();
        Assert.Equal(12000, thrusters.Pot2);
        Assert.Equal(0, thrusters.Pot);
        // After turning back, SueltoDel must clear Pot2 and leave PropulsorTras silent.
        car.GetComponent<CocheScript>().Change();
        Play.Run(0.02f);
        thrusters.SueltoDel();
        Assert.Equal(0, thrusters.Pot2);
        Assert.False(Play.Get<AudioSource>("PropulsorTras").isPlaying);
        var burst = Play.Get<ParticleSystem>("PropulsorTras");
        // The AAATRAS burst must still be playing at 0.96 seconds and stopped by 1.02 seconds.
        Play.Find("Canvas").SendMessage("AAATRAS");
        Assert.True(burst.isPlaying);
        Play.Run(0.96f);
        Assert.True(burst.isPlaying);
        Play.Run(0.06f);
        Assert.False(burst.isPlaying);
    }

    [Fact]
    public void CameraFollowsTheCarAndZoomsWithSpeedWithinItsRange()
    {
        var car = Play.Level();
        var camera = Play.Find("Main Camera");
        var lens = camera.GetComponent<Camera>();
        // At a speed of 5, the camera zooms to size 6 within 1.5 seconds. It follows the car at x
        // = 10 + Lateralidad and y = 2, and zooms back to 3.8 when the car stops.
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
        car.transform.position = new Vector3(10, 2, 0);
        Play.Run(1.5f);
        Assert.Equal(6, lens.orthographicSize);
        Assert.Equal(10 + camera.GetComponent<MyCamScript>().Lateralidad, camera.transform.position.x, 3);
        Assert.Equal(2, camera.transform.position.y);
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Play.Run(1.5f);
        Assert.Equal(3.8f, lens.orthographicSize);

        // On level 31 the camera's particles play, and the zoom runs from 4.5 up to 8. A speed of
        // -5 counts by its size, not its sign.
        var marsCar = Play.Level(31);
        lens = Play.Get<Camera>("Main Camera");
        Assert.True(Play.Get<ParticleSystem>("Main Camera").isPlaying);
        marsCar.GetComponent<Rigidbody2D>().velocity = new Vector2(-5, 0);
        Play.Run(3.5f);
        Assert.Equal(8, lens.orthographicSize);
        marsCar.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Play.Run(2);
        Assert.Equal(4.5f, lens.orthographicSize);
    }

    [Fact]
    public void EnginePitchClimbsWhileAcceleratingAndTheSkidSoundNeedsGroundAndSpeed()
    {
        var car = Play.Level();
        var engine = Play.Get<AudioSource>("SonidoMotor");
        // Under Acel the pitch is about 2 after one second and exactly 3 by 2.1 seconds, with the
        // Motor animator and particles matching it. Decel brings it back to 1.
        car.BroadcastMessage("Acel");
        Play.Run(1);
        Assert.InRange(engine.pitch, 1.9f, 2.1f);
        Play.Run(1.1f);
        Assert.Equal(3, engine.pitch);
        Assert.Equal(3, Play.Get<Animator>("Motor").speed);
        Assert.Equal(3, Play.Get<ParticleSystem>("Motor").playbackSpeed);
        car.BroadcastMessage("Decel");
        Play.Run(2.1f);
        Assert.Equal(1, engine.pitch);

        var skid = Play.Get<AudioSource>("SonidoFreno");
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
        // Braking at speed 5 before Play.Land must stay silent, so the skid needs ground contact.
        // On the ground it sounds, and at speed 1 it stops.
        Play.Find("SonidoFreno").SendMessage("Freno");
        Play.Run(0.04f);
        Assert.False(skid.isPlaying);
        Play.Find("SonidoFreno").SendMessage("NoFreno");
        Play.Land();
        Play.Run(0.02f);
        Assert.False(skid.isPlaying);
        Play.Find("SonidoFreno").SendMessage("Freno");
        Play.Run(0.02f);
        Assert.True(skid.isPlaying);
        car.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 0);
        Play.Run(0.04f);
        Assert.False(skid.isPlaying);
        var canvas = Play.Get<MyCanvas>("Canvas");
        // Each canvas sound method must play its own clip as a one-shot on the canvas AudioSource.
        canvas.SonidoVolante();
        Assert.Same(canvas.SonidoChangeFX, Play.Get<AudioSource>("Canvas").oneShotClip);
        canvas.SonidoMarchas();
        Assert.Same(canvas.SonidoMarchasFX, Play.Get<AudioSource>("Canvas").oneShotClip);
    }

    [Fact]
    public void TerrainHazardsFallInStagesFreeRocksAndMovePivots()
    {
        Play.Open("Hazards");
        var wheel = new GameObject("RuedaDel") { tag = "Rueda" };
        var ground = new GameObject("Suelo") { tag = "Terreno" };
        // Each hazard starts kinematic with gravityScale 2 from Hazard, so every value checked
        // below must have been set by the hazard's script.
        var falling = Hazard<TerrenoCae>();
        falling.TiempoDesplome = 1;
        falling.Cortina = Dust();
        falling.Cortina2 = Dust();
        var falling2 = Hazard<TerrenoCae2>();
        falling2.TiempoDesplome = 1;
        falling2.Cortina = Dust();
        var falling3 = Hazard<TerrenoCae3>();
        falling3.TiempoDesplome = 1;
        falling3.Cortina = Dust();
        falling3.Cortina2 = Dust();
        falling3.Stone = new AudioClip();
        // A wheel contact must make TerrenoCae dynamic at once with Cortina2 playing, while
        // TerrenoCae2 stays kinematic.
        foreach (var hazard in new Component[] { falling, falling2, falling3 }) Scenes.Collide(wheel, hazard.gameObject);
        Assert.False(falling.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(falling.Cortina2.GetComponent<ParticleSystem>().isPlaying);
        Assert.True(falling2.GetComponent<Rigidbody2D>().isKinematic);
        // With TiempoDesplome at 1, TerrenoCae's gravity goes 0, 0.3, 0.5 at 1, 2 and 3 seconds.
        // TerrenoCae2 is dynamic by 1 second with gravity 1 by 2 seconds, and TerrenoCae3 goes 0.1
        // and then 1.
        Play.Run(1.02f);
        Assert.Equal(0, falling.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(falling2.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(0.1f, falling3.GetComponent<Rigidbody2D>().gravityScale);
        Play.Run(1);
        Assert.Equal(0.3f, falling.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(1, falling2.GetComponent<Rigidbody2D>().gravityScale);
        Play.Run(1);
        Assert.Equal(0.5f, falling.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(1, falling3.GetComponent<Rigidbody2D>().gravityScale);
        // Once TerrenoCae3 meets ground, it plays its Stone clip.
        Scenes.Collide(ground, falling3.gameObject);
        Assert.Same(falling3.Stone, falling3.GetComponent<AudioSource>().oneShotClip);

        var drop = Hazard<DetectorCaeLevel12>();
        drop.Pieza = Hazard<Pivote>().gameObject;
        drop.Polvo1 = Dust();
        drop.Polvo2 = Dust();
        var car = new GameObject("COCHE") { tag = "Coche" };
        car.AddComponent<Collider2D>();
        // The car's trigger must free Pieza and start Polvo1 at once, then start Polvo2 and set
        // Pieza's gravity to 1 by 1.52 seconds.
        Scenes.Trigger(drop.gameObject, car);
        Assert.False(drop.Pieza.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(drop.Polvo1.GetComponent<ParticleSystem>().isPlaying);
        Play.Run(1.52f);
        Assert.True(drop.Polvo2.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(1, drop.Pieza.GetComponent<Rigidbody2D>().gravityScale);

        var left = Hazard<TerrenoIzq>();
        left.Polvo1 = Dust();
        left.Piedra1 = Rock();
        left.Piedra2 = Rock();
        left.Piedra3 = Rock();
        left.Piedra4 = Rock();
        // A force-4 hit on TerrenoIzq raises dust but keeps the rocks unsimulated. A force-6 hit
        // releases them.
        Scenes.Collide(left.gameObject, ground, 4);
        Assert.True(left.Polvo1.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(left.Piedra4.GetComponent<Rigidbody2D>().simulated);
        Scenes.Collide(left.gameObject, ground, 6);
        Assert.True(left.Piedra1.GetComponent<Rigidbody2D>().simulated && left.Piedra4.GetComponent<Rigidbody2D>().simulated);
        var right = Hazard<TerrenDer>();
        right.Polvo1 = Dust();
        // A force-6 hit on TerrenDer raises dust and plays at volume 2.
        Scenes.Collide(right.gameObject, ground, 6);
        Assert.True(right.Polvo1.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(2, right.GetComponent<AudioSource>().oneShotVolume);

        var rock = Hazard<Piedra>();
        // The SpriteRenderer arrives after Piedra's Awake, and the frame that follows must size
        // the rock.
        rock.gameObject.AddComponent<SpriteRenderer>();
        Play.Run(0.02f);
        // The rock's x scale must lie between 0.05 and 0.2, with y within 0.05 of x, and its mass
        // must be 80 times x. For example, x = 0.1 gives a mass of 8.
        var size = rock.transform.localScale;
        Assert.InRange(size.x, 0.05f, 0.2f);
        Assert.InRange(size.y - size.x, -0.05f, 0.05f);
        Assert.Equal(size.x * 80, rock.GetComponent<Rigidbody2D>().mass, 3);
        // A force-5 hit must play at volume 0.5.
        Scenes.Collide(rock.gameObject, ground, 5);
        Assert.Equal(0.5f, rock.GetComponent<AudioSource>().oneShotVolume);
        // By about 12 seconds the rock is fading, and within 2 more seconds it is gone. Find works
        // here because Hazard names each object after its type, Piedra.
        Play.Run(12.02f);
        Assert.True(rock.GetComponent<SpriteRenderer>().color.a < 1);
        Play.Run(2);
        Assert.Null(Play.Find("Piedra"));

        var pivot = drop.Pieza;
        // The pivot's sound must stop while the body is still and play again once it moves at
        // speed 1.
        pivot.GetComponent<AudioSource>().Play();
        Play.Run(0.02f);
        Assert.False(pivot.GetComponent<AudioSource>().isPlaying);
        pivot.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 0);
        Play.Run(0.02f);
        Assert.True(pivot.GetComponent<AudioSource>().isPlaying);
        var tilted = Hazard<PivoteLevel19>();
        // Rotate multiplies onto the current rotation, so two -10 turns give a -20 degree tilt. At
        // -10 the pivot must stay still, and at -20 it must spin with positive angular velocity.
        tilted.transform.Rotate(new Vector3(0, 0, -10));
        Play.Run(0.04f);
        Assert.Equal(0, tilted.GetComponent<Rigidbody2D>().angularVelocity);
        tilted.transform.Rotate(new Vector3(0, 0, -10));
        Play.Run(0.04f);
        Assert.True(tilted.GetComponent<Rigidbody2D>().angularVelocity > 0);
    }

    /// <summary>
    /// Builds a hazard named after its script type, so Play.Find can locate it by that name. The
    /// body and AudioSource are added before T, so both exist when AddComponent runs T's Awake.
    /// </summary>
    static T Hazard<T>() where T : MonoBehaviour, new()
    {
        var hazard = new GameObject(typeof(T).Name);
        var body = hazard.AddComponent<Rigidbody2D>();
        body.isKinematic = true;
        body.gravityScale = 2;
        hazard.AddComponent<AudioSource>();
        return hazard.AddComponent<T>();
    }

    static GameObject Dust() => new GameObject("Polvo").AddComponent<ParticleSystem>().gameObject;

    /// <summary>
    /// The rock starts unsimulated, so a release shows up as simulated turning true.
    /// </summary>
    static GameObject Rock()
    {
        var rock = new GameObject("Roca");
        rock.AddComponent<Rigidbody2D>().simulated = false;
        return rock;
    }
}
