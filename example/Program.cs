// The start: does the host's part. It loads scene 0, then reads lines from standard input:
//   Name [number]       a button press: Name sent to the scene's script object, with its number
//   musicVolume 0.4     the menu's volume slider moved
//   wait 2              2 seconds of frames
//   cross Name          the named car crosses the start/finish line
// Each line is followed by one frame; then what changed on screen is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        var before = Screen();
        Engine.Start(Scenes.List);
        Engine.Frame();
        PrintChanges(before);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            before = Screen();
            Press(line);
            PrintChanges(before);
        }
    }

    // One input line, then one frame; a blank line does nothing.
    public static void Press(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Run(words[0], words.Length > 1 ? words[1] : null);
        Engine.Frame();
    }

    static void Run(string name, string argument)
    {
        var scripts = Scenes.ScriptObject;
        if (name == "wait")
            Engine.RunSeconds(float.Parse(argument, CultureInfo.InvariantCulture));
        else if (name == "musicVolume")
        {
            scripts.GetComponent<MainMenuScript>().musicVolume.value = float.Parse(argument, CultureInfo.InvariantCulture);
            scripts.SendMessage("ChangeVolume");
        }
        else if (name == "cross")
        {
            var car = GameObject.Find(argument);
            if (car == null) Debug.Log("No car " + argument + " on the track");
            else scripts.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        }
        else if (argument == null)
            scripts.SendMessage(name);
        else
            scripts.SendMessage(name, int.Parse(argument));
    }

    // What the screen shows: each object shown or hidden, each text, each image's sprite and each sound's volume.
    static Dictionary<object, string> Screen()
    {
        var screen = new Dictionary<object, string>();
        foreach (var gameObject in Engine.Objects)
        {
            screen[gameObject] = gameObject.activeSelf ? "+" + gameObject.name : "-" + gameObject.name;
            var text = gameObject.GetComponent<Text>();
            if (text != null) screen[text] = gameObject.name + ": " + text.text;
            var image = gameObject.GetComponent<Image>();
            if (image != null && image.sprite != null) screen[image] = gameObject.name + ": " + image.sprite.name;
            var audio = gameObject.GetComponent<AudioSource>();
            if (audio != null) screen[audio] = gameObject.name + ": volume " + audio.volume;
        }
        return screen;
    }

    static void PrintChanges(Dictionary<object, string> before)
    {
        foreach (var shown in Screen())
        {
            string was;
            bool isNew = !before.TryGetValue(shown.Key, out was);
            if (isNew ? !shown.Value.StartsWith("-") && !shown.Value.EndsWith(": ") : was != shown.Value)
                Console.WriteLine(shown.Value);
        }
    }
}
