// Plays the game as the start does: example/'s scene and commands, each test on a fresh PlayerPrefs file.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected const string Content = "Bag/Scroll/Viewport/Content/";
    readonly string prefs = Path.GetTempFileName();
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
    }

    /// <summary>A start of the game, then these commands.</summary>
    protected void Start(params string[] commands)
    {
        Game.Start(prefs);
        Do(commands);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Game.Command(command);
    }

    /// <summary>Sets a saved value before the next start.</summary>
    protected void Saved(string key, object value)
    {
        PlayerPrefs.UseFile(prefs);
        PlayerPrefs.SetString(key, value.ToString());
    }

    protected static string Saved(string key) => PlayerPrefs.GetString(key);
    protected static GameObject Find(string path) => Engine.Find(path);
    protected static bool Shown(string path) => Find(path)?.activeInHierarchy == true;
    protected static string Text(string path) => Find(path).GetComponent<Text>().text;
    protected static string Sprite(string path) => Find(path).GetComponent<Image>().sprite.name;
    protected static int Now => (int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMinutes;

    public void Dispose()
    {
        File.Delete(prefs);
    }
}
