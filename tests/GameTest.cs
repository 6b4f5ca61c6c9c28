using System;
using System.IO;
using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean world with the home scene just loaded, as the game starts.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Scenes.Register();
        SceneManager.LoadScene(Scenes.Home);
    }

    /// <summary>From home: the patient chosen (Tania after three complete videos), then the level loaded as the game-over buttons load it.</summary>
    protected static void StartLevel(int scene, string patient = "Jhony")
    {
        Host.Advance();
        User.Click("MenuCanvas/BtnPlay");
        if (patient == "Tania")
        {
            // The test, not the game, reports three completely watched videos on Tania's lock.
            User.Click("ChooseCanvas/BtnTania");
            for (int video = 0; video < GameManager.Instance.AdsToWatchCountToUnlockLevel; video++)
            {
                User.Click("VideoCountCanvas/BtnWatch");
                HZIncentivizedAd.Finish("incentivized_result_complete");
            }
        }
        Program.ChoosePatient(patient);
        SceneManager.LoadScene(scene);
        Host.Advance();
    }

    protected static string Score => GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text;

    protected static int Points => PlayerPrefs.GetInt("Points");

    protected static int Ads => HZInterstitialAd.shownCount;

    protected static AudioSource Efx => SoundManager.instance.efxSource;

    protected static void AssertAt(Vector3 expected, GameObject placed)
    {
        Vector3 position = placed.transform.position;
        Vector3 offset = position - expected;
        Assert.True(Math.Abs(offset.x) + Math.Abs(offset.y) + Math.Abs(offset.z) < 0.001, $"{placed.name} at {position}, not {expected}");
    }

    protected static string Errors(Action act)
    {
        TextWriter console = Console.Error;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        try
        {
            act();
        }
        finally
        {
            Console.SetError(console);
        }
        return errors.ToString();
    }
}
