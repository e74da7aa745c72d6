// The host's scene list, built the way the game's scenes would be: 0 the start-up scene with the ads
// object, 1 the main menu, 2 to 4 the race levels. The start and the tests both use it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public const int CarCount = 12, RaceLevels = 3;

    public static readonly Action[] List = { StartUp, MainMenu, Race, Race, Race };

    // The script object of the scene now loaded: the main menu's or the race's.
    public static GameObject ScriptObject
    {
        get { return GameObject.Find("MainMenu") ?? GameObject.Find("GameManager"); }
    }

    static void StartUp()
    {
        Music();
        var ads = new GameObject("adsObject") { tag = "adsObject" };
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        Application.LoadLevel(1);
    }

    static void MainMenu()
    {
        Music();
        var menu = new GameObject("MainMenu").AddComponent<MainMenuScript>();
        Fill(menu, "levelSelectionScreen", "cameraPivotObject");
        menu.cars = Cars("Car", CarCount, false);
        menu.CarsGraph = Enumerable.Range(0, CarCount).Select(i => new GameObject("CarGraph" + i, i == 0)).ToArray();
        menu.levelScreens = Enumerable.Range(1, RaceLevels).Select(i => new Sprite("Level" + i)).ToArray();
        menu.levelScreenPlaceholder.sprite = menu.levelScreens[0];
    }

    static void Race()
    {
        Music();
        var race = new GameObject("GameManager");
        var manager = race.AddComponent<GameManager>();
        race.AddComponent<PositionManager>();
        Fill(manager);
        manager.cars = Cars("Car", CarCount, false);
        manager.aiCars = Cars("AICar", 3, true);
        manager.numberOfLaps = 2;
        manager.numberOFCarsend = 4;
    }

    static void Music()
    {
        new GameObject("Music") { tag = "Music" }.AddComponent<AudioSource>();
    }

    static GameObject[] Cars(string name, int count, bool shown)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            var car = new GameObject(name + i, shown);
            car.transform.position = new Vector3(i * 10, 0, 0);
            car.AddComponent<RCCCarControllerV2>();
            car.AddComponent<Collider>();
            return car;
        }).ToArray();
    }

    // Fills each of a script's object, text, image, slider and sprite fields with a new object named
    // after the field; objects start hidden but the ones named, the rest shown.
    static void Fill(MonoBehaviour script, params string[] shown)
    {
        foreach (var field in script.GetType().GetFields())
        {
            object value = null;
            if (field.FieldType == typeof(GameObject) && field.Name != "music" && field.Name != "admobObject")
                value = new GameObject(field.Name, shown.Contains(field.Name));
            else if (field.FieldType == typeof(GUITexture))
                value = new GameObject(field.Name, false).AddComponent<GUITexture>();
            else if (field.FieldType == typeof(Text))
                value = new GameObject(field.Name).AddComponent<Text>();
            else if (field.FieldType == typeof(Image))
            {
                var image = new GameObject(field.Name).AddComponent<Image>();
                image.sprite = new Sprite(field.Name);
                value = image;
            }
            else if (field.FieldType == typeof(Slider))
                value = new GameObject(field.Name).AddComponent<Slider>();
            else if (field.FieldType == typeof(Sprite))
                value = new Sprite(field.Name);
            if (value != null) field.SetValue(script, value);
        }
    }
}
