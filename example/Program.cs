using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game's scripts as the engine would, on a fresh install: the main menu, a level page and
/// a level run, printing what the screen shows after each step.
/// </summary>
public static class Program
{
    public static void Main()
    {
        PlayerPrefs.DeleteAll();

        System.Console.WriteLine("== Main menu ==");
        dontDestroy soundKeeper = Engine.Spawn<dontDestroy>("SoundKeeper");
        soundControl sound = Engine.Spawn<soundControl>("SoundButton");
        steeringControl steering = Engine.Spawn<steeringControl>("ControlsButton");
        RateDialog rate = Engine.Spawn<RateDialog>("RateDialog");
        keyGenerator keys = Engine.Spawn<keyGenerator>("KeyScreen");
        AdManagerMenu ads = Engine.Spawn<AdManagerMenu>("AdManagerMenu");
        Engine.Load(null, soundKeeper, sound, steering, rate, keys, ads);
        System.Console.WriteLine("Rate prompt open: " + rate.rateDialog.activeSelf);
        sound.Sound();
        System.Console.WriteLine("Sound pressed: " + sound.SoundButtonText.text + ", volume " + AudioListener.volume);
        sound.Sound();
        System.Console.WriteLine("Sound pressed: " + sound.SoundButtonText.text + ", volume " + AudioListener.volume);
        steering.Controls();
        System.Console.WriteLine("Controls pressed: " + steering.ControlsButtonText.text);
        keys.Generiraj();
        System.Console.WriteLine("Generiraj pressed, your key: " + keys.textGumba.text);
        System.Console.WriteLine("Menu ad manager: " + (AdManagerMenu._instance2 ? "live" : "gone"));

        System.Console.WriteLine("== Level page ==");
        Component[] pages =
        {
            Engine.Spawn<LevelUnlockerCargo1>("CargoPage1"),
            Engine.Spawn<LevelUnlockerCargo2>("CargoPage2"),
            Engine.Spawn<LevelUnlockerCargo3>("CargoPage3"),
            Engine.Spawn<LevelUnlockerGarbage1>("GarbagePage1"),
            Engine.Spawn<SoundActivatorForLevelMenus>("LevelMenuSound"),
        };
        Engine.Load("LevelMenu", pages);
        for (int page = 0; page < 4; page++)
        {
            ShowPage(pages[page]);
        }
        System.Console.WriteLine("Volume: " + AudioListener.volume);
        System.Console.WriteLine("Menu ad manager: " + (AdManagerMenu._instance2 ? "live" : "gone"));

        System.Console.WriteLine("== Level run ==");
        // Set by the truck, cargo, level and options menus, which are outside these scripts.
        PlayerPrefs.SetInt("OdabranoVozilo", 2);
        PlayerPrefs.SetInt("Cargo", 5);
        PlayerPrefs.SetInt("Level", 501);
        PlayerPrefs.SetInt("FpsLock", 1);
        PlayerPrefs.SetInt("TerrainOptimization", 1);
        ScoreAndCanvasManager run = LevelRun();
        Rotator sign = Engine.Spawn<Rotator>("Sign");
        AICarActivator traffic = Engine.Spawn<AICarActivator>("Traffic");
        Engine.Load("Level3", run, sign, traffic, run.contact, run.prev);
        System.Console.WriteLine("Truck on: " + run.car2.activeSelf + ", cargo on: " + run.Cargo5.activeSelf
            + ", frame rate " + Application.targetFrameRate + ", terrain error " + run.terrain.heightmapPixelError);
        for (int checkpoint = 1; checkpoint <= 4; checkpoint++)
        {
            Engine.Frames(600, 1 / 60f, run, sign);
            Engine.Enter(run, "Checkpoint" + checkpoint);
            System.Console.WriteLine("Checkpoint" + checkpoint + ": " + run.scoreText.text + ", AI cars on: "
                + string.Join(" ", On(traffic.auto1, traffic.auto2, traffic.auto3, traffic.auto4)));
        }
        Engine.Frames(31, 1 / 60f, run, sign);
        Engine.Enter(run, "Finish");
        System.Console.WriteLine(run.finishText.text + ", " + run.scoreText.text);
        System.Console.WriteLine("Best score of level 501: " + PlayerPrefs.GetInt("501") + ", total: "
            + PlayerPrefs.GetInt("totalPoints") + ", cargo progress: " + PlayerPrefs.GetInt("finishedLevelCargo"));
        System.Console.WriteLine("Sign turned " + sign.transform.eulerAngles.y + " degrees");
    }

    /// <summary>
    /// A level's run manager as the level scene holds it: side objects and the driving canvas shown,
    /// the finish canvas hidden.
    /// </summary>
    public static ScoreAndCanvasManager LevelRun()
    {
        ScoreAndCanvasManager run = Engine.Spawn<ScoreAndCanvasManager>("Truck");
        run.SideObjects.SetActive(true);
        run.finishcanvas.gameObject.SetActive(false);
        return run;
    }

    static void ShowPage(Component page)
    {
        List<string> open = new List<string>();
        List<string> scores = new List<string>();
        foreach (FieldInfo field in page.GetType().GetFields())
        {
            if (field.GetValue(page) is Button button && button.interactable)
            {
                open.Add(field.Name);
            }
            if (field.GetValue(page) is Text text && text.text != "")
            {
                scores.Add(field.Name + "=" + text.text);
            }
        }
        System.Console.WriteLine(page.gameObject.name + ": open [" + string.Join(" ", open) + "], scores ["
            + string.Join(" ", scores) + "]");
    }

    static IEnumerable<string> On(params GameObject[] objects)
    {
        foreach (GameObject thing in objects)
        {
            if (thing.activeSelf)
            {
                yield return thing.name;
            }
        }
    }
}
