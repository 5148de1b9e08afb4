// Does Unity's part: builds and plays the race_track_lake scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Reflection.BindingFlags;

public static class Program
{
    /// <summary>
    /// Every public GameObject field of UIHandler, found by reflection; BuildScene fills each one,
    /// and the status line lists the names of those still active.
    /// </summary>
    static FieldInfo[] dialogs = typeof(UIHandler).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();

    /// <summary>
    /// Mimics a scene load: fresh player and ad placement, an active GameObject per dialog field,
    /// then the non-public Awake before Start, as Unity orders them.
    /// </summary>
    public static UIHandler BuildScene()
    {
        var ui = new UIHandler { player = new ThirdPersonController(), TapJoy = new PlacementExample() };
        foreach (var dialog in dialogs)
        {
            dialog.SetValue(ui, new GameObject());
        }
        foreach (var name in new[] { "Awake", "Start" })
        {
            typeof(UIHandler).GetMethod(name, Instance | NonPublic).Invoke(ui, null);
        }
        return ui;
    }

    public static void Main(string[] args)
    {
        // With exactly two arguments, LevelNo and UnLocked are set before the scene is built;
        // otherwise the stored values stay, and a non-numeric argument makes int.Parse throw.
        if (args.Length == 2)
        {
            PlayerPrefs.SetInt("LevelNo", int.Parse(args[0]));
            PlayerPrefs.SetInt("UnLocked", int.Parse(args[1]));
        }
        var ui = BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Only public methods declared on UIHandler itself count as buttons, so inherited ones
            // such as Invoke can't be reached from input.
            var button = typeof(UIHandler).GetMethod(line, Instance | Public | DeclaredOnly);
            if (line.StartsWith("wait ") && float.TryParse(line[5..], out var seconds))
            {
                MonoBehaviour.Advance(seconds);
            }
            else if (button != null)
            {
                button.Invoke(ui, null);
            }
            else
            {
                Console.WriteLine("no such button: " + line);
            }
            // A button that called LoadScene leaves its name here: LevelSelection ends the run,
            // while any other name (RestartButtonPressed gives race_track_lake) is cleared and a
            // fresh scene is built.
            if (SceneManager.loaded != null)
            {
                Console.WriteLine("scene: " + SceneManager.loaded);
                if (SceneManager.loaded == "LevelSelection")
                {
                    Console.WriteLine($"(not part of this project) timeScale {Time.timeScale}");
                    return;
                }
                SceneManager.loaded = null;
                ui = BuildScene();
            }
            Console.WriteLine($"showing [{string.Join(" ", dialogs.Where(d => ((GameObject)d.GetValue(ui)).activeSelf).Select(d => d.Name))}] timeScale {Time.timeScale} LevelNo {PlayerPrefs.GetInt("LevelNo")} UnLocked {PlayerPrefs.GetInt("UnLocked")} isJumping {ui.player.isJumping} isAttacking {ui.player.isAttacking}");
        }
    }
}
