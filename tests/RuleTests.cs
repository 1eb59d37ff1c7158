// Tests of the rules that the jobs rest on, where a fault would hide.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test reopens its scene through Play, which wipes the prefs and resets time, volume and the
/// random seed, so no test sees another's saved values.
/// </summary>
public class RuleTests
{
    [Fact]
    public void PanelsTwoToFiveUnlockByTheirCounterAndOnlyWithTheFullGame()
    {
        // Each entry pairs the message that opens a world's tab, the panel that tab shows, the
        // pref counter to seed and a base value; the counter is set two above that value, so the
        // forest gets 13.
        var worlds = new[] { ("PulsoForest", "Panel2", "ForestDesbloqueado", 11), ("PulsoSnow", "Panel3", "SnowDesbloqueado", 21),
            ("PulsoMars", "Panel4", "MarsDesbloqueado", 31), ("PulsoSnow2", "Panel5", "Snow2Desbloqueado", 31) };
        foreach (var (tab, panel, counter, first) in worlds)
            foreach (var fullGame in new[] { 0, 1 })
            {
                // Both editions get the same counter, so any difference in the buttons can come
                // only from FullGame.
                Play.Open(Scenes.LevelSelect, ("FullGame", fullGame), (counter, first + 2));
                Play.Run(0.02f);
                Play.Find("Canvas").SendMessage(tab);
                Play.Run(0.02f);
                bool Enabled(int button) => Play.Find(panel).transform.Find("Boton" + button).GetComponent<Button>().interactable;
                // With the full game exactly buttons 1 to 3 are interactable; in the free edition
                // all ten stay locked.
                for (int button = 1; button <= 10; button++) Assert.Equal(fullGame == 1 && button <= 3, Enabled(button));
                // The upgrade prompt is shown only in the free edition.
                Assert.Equal(fullGame == 0, Play.Find(panel).transform.Find("Upgrade").gameObject.activeSelf);
            }
    }

    [Fact]
    public void CarouselWrapsBothWaysAndOnlyTheFullGameUnlocksCarsThreeToSeven()
    {
        Play.Open(Scenes.CarSelect);
        Play.Run(0.1f);
        var select = Play.Get<CanvasCarSelect>("Canvas");
        var confirm = select.Boton.GetComponent<Button>();
        Arrive();
        // Stepping back from the first car wraps to car 7, whose confirm button stays off without
        // the full game.
        select.Menos();
        Play.Run(0.1f);
        Assert.Equal(7, select.CocheSeleccionado);
        Assert.Equal("Car 7", Play.Get<Text>("NombreCoche").text);
        Assert.False(confirm.interactable);
        Arrive();
        select.Mas();
        Play.Run(0.1f);
        Assert.Equal(1, select.CocheSeleccionado);
        Assert.True(confirm.interactable);
        Assert.False(select.ComingImage.activeSelf);
        // FullGame is changed while the scene is open, with no reload, before going back to car 7.
        PlayerPrefs.SetInt("FullGame", 1);
        Arrive();
        select.Menos();
        Play.Run(0.1f);
        Assert.True(confirm.interactable);
        Assert.False(select.ComingImage.activeSelf);
    }

    /// <summary>
    /// Every carousel press in this test comes after the spawned clone touches the braking
    /// detector.
    /// </summary>
    static void Arrive() => Scenes.Trigger(Play.Find("COCHE(Clone)"), Play.Find("DetectorFrenada"));

    [Fact]
    public void RearWheelStopsDrivingPastItsCapWhichIsLowerInFourByFour()
    {
        var car = Play.Level();
        var rear = Play.Get<Rigidbody2D>("RuedaTras");
        // Run(0.1f) is five 0.02 s frames. Under the accelerator the rear wheel goes from -1600 to
        // -2600; after the 4x4 toggle it goes from -800 only to -1400.
        car.BroadcastMessage("PisadoAcel");
        rear.angularVelocity = -1600;
        Play.Run(0.1f);
        Assert.Equal(-2600, rear.angularVelocity, 1);
        Play.Get<BotonX4>("X4").Cambio();
        rear.angularVelocity = -800;
        Play.Run(0.1f);
        Assert.Equal(-1400, rear.angularVelocity, 1);
    }

    [Fact]
    public void OnlyAHardHitAfterTheHoodHasLoosenedKnocksItOffAndRocksNeverHurtIt()
    {
        var car = Play.Level();
        var hood = Play.Find("Capo");
        var rocks = new GameObject("Piedras") { tag = "Piedras" };
        rocks.AddComponent<Collider2D>();
        // A rock hit at 15 and a ground hit at 10 leave the hood kinematic. Two ground hits at 12,
        // half a second apart, free it, yet it stays parented to the car.
        Scenes.Collide(car, rocks, 15);
        Scenes.Collide(car, Play.Find("Terreno"), 10);
        Play.Run(1.1f);
        Assert.True(hood.GetComponent<Rigidbody2D>().isKinematic);
        Scenes.Collide(car, Play.Find("Terreno"), 12);
        Play.Run(0.5f);
        Scenes.Collide(car, Play.Find("Terreno"), 12);
        Play.Run(2);
        Assert.False(hood.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Same(car.transform, hood.transform.parent);
    }

    [Fact]
    public void RestartsShowAnInterstitialOnlyInTheFreeEdition()
    {
        var ads = AdmobAd.Instance();
        Play.Level();
        var before = ads.Interstitials;
        // Forty restarts must give at least one interstitial but fewer than forty; once FullGame
        // is set, they must give none.
        for (int i = 0; i < 40; i++) Play.Get<MyCanvas>("Canvas").MyReset();
        Assert.InRange(ads.Interstitials - before, 1, 39);
        PlayerPrefs.SetInt("FullGame", 1);
        before = ads.Interstitials;
        for (int i = 0; i < 40; i++) Play.Get<MyCanvas>("Canvas").MyReset();
        Assert.Equal(before, ads.Interstitials);
    }

    [Fact]
    public void NoResetPromptWhenTheCarRightsItselfWithinFourSeconds()
    {
        Play.Level();
        var roof = Play.Find("DetectorTecho");
        var ground = Play.Find("Terreno");
        // The roof touches the ground for only 2 s before leaving it, and 2.2 s later the Reset
        // flag is still false.
        Scenes.Trigger(roof, ground, "OnTriggerExit2D");
        Scenes.Trigger(roof, ground);
        Play.Run(2);
        Scenes.Trigger(roof, ground, "OnTriggerExit2D");
        Play.Run(2.2f);
        Assert.False(Play.Get<Animator>("Canvas").GetBool("Reset"));
    }

    [Fact]
    public void AnEmptyTankReleasesBothThrusters()
    {
        Play.Level();
        var thrusters = Play.Get<Propulsor>("Propulsor");
        // Both thrusters are fired together. Pot2 still reads 10000 at 3.5 s, but by 4 s both
        // powers are 0, the rear sound has stopped and the front plays the "EmpyGas" clip.
        thrusters.PulsoDel();
        thrusters.PulsoTras();
        Play.Run(3.5f);
        Assert.Equal(10000, thrusters.Pot2);
        Play.Run(0.5f);
        Assert.Equal(0, thrusters.Pot);
        Assert.Equal(0, thrusters.Pot2);
        Assert.False(Play.Get<AudioSource>("PropulsorTras").isPlaying);
        Assert.Equal("EmpyGas", Play.Get<AudioSource>("PropulsorDel").oneShotClip.name);
    }
}
