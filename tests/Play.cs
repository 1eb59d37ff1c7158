// Starts each test from a fresh scene, built by the host as the game loads it, and steps its frames.
// The stand-in's state is shared, so the tests run one at a time.
using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Fresh prefs, time, audio and roll; the prefs given are set before the scene loads.</summary>
    public static void Open(string scene, params (string key, int value)[] prefs)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        UnityEngine.Random.InitState(0);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Engine.Load(scene);
    }

    /// <summary>A level with car 1 spawned and started; returns its body.</summary>
    public static GameObject Level(int level = 1)
    {
        Open("Level" + level, ("Coche", 1), ("Level", level));
        Run(0.02f);
        return Find("COCHE");
    }

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++) Engine.Step(0.02f);
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Land(string ground = "Terreno")
    {
        Scenes.Collide(Find("RuedaDel"), Find(ground));
        Scenes.Collide(Find("RuedaTras"), Find(ground));
    }
}
