/*
 * Plays the game end to end through User. It registers the scene builders, loads the home scene,
 * and then works only by clicks, taps, drags and waits, each of whose effects User prints. If the
 * Tania lock is still found after the choice, a short path runs and the program stops there.
 * Otherwise levels one, two, three, five and six are played in order, each followed by EndLevel,
 * whose Next click asks for the following build index. Each PlayLevel method reads the shared
 * manager of the scene then loaded, so the calls must keep the scene order.
 */
using System;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using VoxelBusters.NativePlugins;

/// <summary>
/// Plays the game from the home scene as a user would, for the patient named on the command line:
/// dotnet run --project example -- Jhony (or Tania).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        SceneManager.LoadScene(Scenes.Home);
        // A zero-second wait lets User print the starting state, such as the scene index, because
        // the scene it remembers starts at -1.
        User.Wait(0);
        User.Click("MenuCanvas/BtnPlay");
        string name = args.Length > 0 ? args[0] : "Jhony";
        ChoosePatient(name);
        if (name == "Tania" && GameObject.Find("btnTaniaLock") != null)
        {
            StayBehindTaniasLock();
            return;
        }
        User.Click("ChooseCanvas/BtnGo");
        User.Wait(5);
        PlayLevelOne();
        EndLevel();
        PlayLevelTwo();
        EndLevel();
        PlayLevelThree();
        EndLevel();
        PlayLevelFive();
        EndLevel();
        PlayLevelSix();
        EndLevel();
        User.Click("ButtonsCanvas/Panel/BtnHome");
        // Pausing sends OnApplicationPause to the LocalPushNotification object, and User then
        // prints any reminders whose count changed.
        User.Pause();
        User.Click("MenuCanvas/BtnExit");
        User.Click("ExitCanvas/BtnYes");
        Console.WriteLine(Application.quitRequested ? "the game asked to quit" : "the game goes on");
    }

    /// <summary>Chooses the patient; Tania's button lies under a lock, which then takes the tap.</summary>
    public static void ChoosePatient(string name)
    {
        // User.Click hands a click to the last active child that has a Button, so Tania's click
        // goes to btnTaniaLock while that child exists. Any other name skips the buttons and calls
        // the chooser's handler directly.
        if (name == "Jhony" || name == "Tania")
            User.Click("ChooseCanvas/Btn" + name);
        else
            ((ChoosenPlayer)UnityEngine.Object.FindObjectOfType(typeof(ChoosenPlayer))).OnClickPlayerChoose(name);
    }

    /// <summary>A new user on Tania's lock watches a rewarded video, closes it before its end and stays locked.</summary>
    static void StayBehindTaniasLock()
    {
        Text label = GameObject.Find("VideoCountCanvas/TxtVideos").GetComponent<Text>();
        Console.WriteLine("video canvas: " + label.text);
        User.Click("VideoCountCanvas/BtnWatch");
        HZIncentivizedAd.Finish("incentivized_result_incomplete");
        Console.WriteLine("video closed before its end -> " + label.text);
        Console.WriteLine(GameObject.Find("btnTaniaLock") != null && GameManager.Instance.choosenPlayerName == null
            ? "Tania stays locked: no patient chosen" : "Tania is unlocked");
    }

    public static void PlayLevelOne()
    {
        ExampleManager shared = ExampleManager.sharedManager;
        // Scenes.Mouth (0, -2) lies inside every box that Fill makes, which runs from (-2.5, -4.5)
        // to (2.5, 0.5), so each drag there can start the tool's step.
        User.Drag(shared.MouthOpener, Scenes.Mouth);
        User.Tap(shared.MouthOpener);
        User.Drag(shared.WaterShower, Scenes.Mouth);
        User.Wait(1);
        User.Drag(shared.WaterSucker, Scenes.Mouth);
        User.Wait(1);
        User.Drag(shared.FlashLight, Scenes.Mouth);
        User.Wait(2);
    }

    public static void PlayLevelTwo()
    {
        ExampleManagerLevel2 shared = ExampleManagerLevel2.sharedManager;
        Vector3 tray = GameObject.Find("TrayForClip").transform.position;
        User.Drag(shared.Brush, Scenes.Mouth);
        User.Wait(1);
        // The cube's button is built not interactable, and User.Click ignores such buttons.
        UnlockMagicCube();
        foreach (string kantee in new[] { "Kantee1", "Kantee2" })
        {
            User.Drag(shared.Clip, GameObject.Find(kantee).transform.position);
            User.Drag(shared.Clip, tray);
        }
        User.Drag(shared.Cotton, Scenes.Mouth);
        User.Wait(2);
    }

    public static void PlayLevelThree()
    {
        ExampleManagerLevel3 shared = ExampleManagerLevel3.sharedManager;
        foreach (GameObject redGerm in new[] { shared.rightTransparentRedGerm, shared.leftTransparentRedGerm })
        {
            User.Drag(shared.Injection, redGerm.transform.position);
            User.Tap(shared.Injection);
            User.Wait(0.5f);
        }
        User.Drag(shared.Medicine, Scenes.Mouth);
        User.Wait(1);
        // FishGerm sits at its parent's origin, so this drags to (1, -1.5) and then to the fish
        // tray at (5, -6).
        User.Drag(shared.Fish, GameObject.Find("FishGerm").transform.position);
        User.Drag(shared.Fish, shared.FishTray.transform.position);
        User.Wait(2.5f);
    }

    public static void PlayLevelFive()
    {
        ExampleManagerLevel5 shared = ExampleManagerLevel5.sharedManager;
        // The cream's work starts from its trigger with an orange germ, not from a box, so it goes
        // to each germ's position in turn.
        foreach (GameObject orangeGerm in new[] { shared.leftOrangeGerm, shared.rightOrangeGerm })
        {
            User.Drag(shared.Cream, orangeGerm.transform.position);
            User.Wait(3.5f);
        }
        UnlockMagicCube();
        User.Drag(shared.Ice, Scenes.Mouth);
        User.Wait(1);
        User.Drag(shared.WaterSucker, Scenes.Mouth);
        User.Wait(2);
    }

    public static void PlayLevelSix()
    {
        ExampleManagerLevel6 shared = ExampleManagerLevel6.sharedManager;
        User.Drag(shared.MedicineSpoon, Scenes.Mouth);
        User.Wait(3.5f);
        UnlockMagicCube();
        User.Drag(shared.Perfume, Scenes.Mouth);
        for (int tap = 0; tap < 3; tap++)
            User.Tap(shared.Perfume);
        // The magnifying glass is the last step: DragLevelSix adds 10 points and plays the
        // game-over panel.
        User.Drag(shared.MagnifyingGlass, Scenes.Mouth);
        User.Wait(1.5f);
    }

    static void UnlockMagicCube()
    {
        User.Click("MagicCube/LockedCanvas/Panel/Button");
        User.Click("AdsPopupCanvas/Panel/BtnPlay");
    }

    /// <summary>Shares the game-over screen, then goes on to the next level.</summary>
    static void EndLevel()
    {
        User.Click("GameOverCanvas/Panel/Buttons/BtnShare");
        // The sheet may be null, and the ?. operators then print empty values.
        ShareSheet sheet = NPBinding.Sharing.lastShown;
        Console.WriteLine($"share sheet: {sheet?.Text}, screenshot attached: {sheet?.isScreenShotAttached}");
        User.Wait(2);
        User.Click("GameOverCanvas/Panel/Buttons/BtnNext");
    }
}
