using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the start does: the same scene list, lines turned into presses, one frame each.
static class Play
{
    public static StringWriter Output;

    // A fresh launch from scene 0 with these saved "key=value" settings; returns once the menu is up.
    public static void Launch(params string[] prefs)
    {
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, prefs);
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", file);
        Communicator.GetInstance().DestroyInstance();
        Output = new StringWriter();
        Console.SetOut(Output);
        Engine.Start(Scenes.List);
        Engine.Frame();
    }

    // Launches, starts race level 2 from the menu and runs until the cars have control.
    public static void LaunchRace(params string[] prefs)
    {
        Launch(prefs);
        Press("LoadLevel");
        Press("wait 5");
    }

    public static void Press(string line)
    {
        Program.Press(line);
    }

    public static MainMenuScript Menu { get { return Scenes.ScriptObject.GetComponent<MainMenuScript>(); } }
    public static GameManager Race { get { return Scenes.ScriptObject.GetComponent<GameManager>(); } }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static string Printed()
    {
        return Output.ToString();
    }
}
