using System;
using System.Collections.Generic;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a user does, as Unity would pass it on: clicks on UI buttons, taps and drags on objects,
/// time going by. After each, it prints what the step shows.
/// </summary>
public static class User
{
    static int shownScene = -1, shownSounds, shownAds, shownReminders;
    static string shownScore;

    /// <summary>Clicks an active UI button; an active child button lies on top of it and takes the click.</summary>
    public static void Click(string path)
    {
        GameObject pressed = GameObject.Find(path);
        Transform cover = pressed == null ? null : Enumerable.Range(0, pressed.transform.childCount).Select(pressed.transform.GetChild)
            .LastOrDefault(child => child.gameObject.activeSelf && child.GetComponent<Button>() != null);
        Button button = (cover != null ? cover.gameObject : pressed)?.GetComponent<Button>();
        if (button != null && button.interactable)
            button.onClick.Invoke();
        Show("click " + path);
    }

    public static void Tap(GameObject target)
    {
        target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
        Host.Advance();
        Show("tap " + target.name);
    }

    /// <summary>Drags the object with the pointer to a world point; triggers run in the next frame.</summary>
    public static void Drag(GameObject target, Vector3 to)
    {
        Input.mousePosition = to;
        target.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
        Host.Advance();
        Show("drag " + target.name);
    }

    public static void Wait(float seconds)
    {
        Host.Advance(seconds);
        Show("wait " + seconds + " s");
    }

    /// <summary>Unity tells the scripts that the app goes to the background.</summary>
    public static void Pause()
    {
        ((Component)UnityEngine.Object.FindObjectOfType(typeof(LocalPushNotification))).gameObject.SendMessage("OnApplicationPause", true);
        Show("pause the app");
    }

    /// <summary>Unity tells the scripts that the app comes back from the background.</summary>
    public static void Resume()
    {
        ((Component)UnityEngine.Object.FindObjectOfType(typeof(LocalPushNotification))).gameObject.SendMessage("OnApplicationPause", false);
        Show("resume the app");
    }

    static void Show(string step)
    {
        List<string> shown = new List<string>();
        if (Host.SceneIndex != shownScene)
            shown.Add("scene " + (shownScene = Host.SceneIndex) + " loaded");
        GameObject score = GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore");
        if (score != null && score.GetComponent<Text>().text != shownScore)
            shown.Add("score " + (shownScore = score.GetComponent<Text>().text));
        AudioSource efx = SoundManager.instance != null ? SoundManager.instance.efxSource : null;
        if (efx != null && efx.playCount != shownSounds)
        {
            shownSounds = efx.playCount;
            shown.Add("sound " + efx.clip?.name);
        }
        if (HZInterstitialAd.shownCount != shownAds)
            shown.Add("interstitial ad " + (shownAds = HZInterstitialAd.shownCount));
        if (NotificationManager.scheduled.Count != shownReminders)
        {
            shownReminders = NotificationManager.scheduled.Count;
            shown.AddRange(NotificationManager.scheduled.Select(reminder => $"reminder in {reminder.Delay.TotalHours} h: {reminder.Title}: {reminder.Message}"));
        }
        Console.WriteLine(step + (shown.Count > 0 ? " -> " + string.Join(", ", shown) : ""));
    }
}
