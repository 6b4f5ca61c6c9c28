/*
 * Checks the home menu, the patient chooser with Tania's video lock, the sound manager, the volume
 * and home buttons, and the daily reminder, each test starting at the home scene that GameTest
 * loads. Saved values are planted with PlayerPrefs.SetInt before a click to show that the click
 * resets them. Video results are fed in by HZIncentivizedAd.Finish after each Watch click, and
 * Pause and Resume stand for the app leaving and returning.
 */
using System;
using Assets.SimpleAndroidNotifications;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void ChoosingAPatientKeepsTheNameAndResetsThePoints()
    {
        User.Click("MenuCanvas/BtnPlay");
        PlayerPrefs.SetInt("Points", 50);
        User.Click("ChooseCanvas/BtnJhony");
        Assert.Equal("Jhony", GameManager.Instance.choosenPlayerName);
        // Choosing a patient stores the name and zeroes the 50 planted points.
        Assert.Equal(0, Points);

        PlayerPrefs.SetInt("Points", 50);
        ChoosenPlayer chooser = (ChoosenPlayer)UnityEngine.Object.FindObjectOfType(typeof(ChoosenPlayer));
        // An empty name logs this error and keeps the previous choice.
        Assert.Contains("Please Mention The Name Of Player", Errors(() => chooser.OnClickPlayerChoose("")));
        Assert.Equal("Jhony", GameManager.Instance.choosenPlayerName);
        // The points are zeroed even though the empty name was rejected.
        Assert.Equal(0, Points);
    }

    [Fact]
    public void GoLoadsTheLevelFiveSecondsLater()
    {
        User.Click("MenuCanvas/BtnPlay");
        User.Click("ChooseCanvas/BtnJhony");
        User.Click("ChooseCanvas/BtnGo");
        Assert.NotNull(GameObject.Find("LoadingImage"));
        Host.Advance(4.9f);
        Assert.Equal(Scenes.ChoosePlayer, Host.SceneIndex);
        Host.Advance(0.1f);
        // The scene is still the chooser at 4.9 s and level one at 5.0 s.
        Assert.Equal(Scenes.LevelOne, Host.SceneIndex);
    }

    [Fact]
    public void HomeMenuPlaysAndExits()
    {
        User.Click("MenuCanvas/BtnPlay");
        Assert.Equal(Scenes.ChoosePlayer, Host.SceneIndex);
        Assert.Same(SoundManager.instance.ButtonPressMusic, Efx.clip);
        Assert.True(Efx.isPlaying);

        SceneManager.LoadScene(Scenes.Home);
        User.Click("MenuCanvas/BtnExit");
        User.Click("ExitCanvas/BtnNo");
        Assert.Null(GameObject.Find("ExitCanvas"));
        // No closes the exit dialog without asking to quit.
        Assert.False(Application.quitRequested);
        User.Click("MenuCanvas/BtnExit");
        PlayerPrefs.SetInt("Points", 30);
        User.Click("ExitCanvas/BtnYes");
        Assert.Equal(0, Points);
        // Yes zeroes the saved points and sets the quit flag.
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void OneSoundManagerSurvivesSceneLoads()
    {
        SoundManager first = SoundManager.instance;
        SceneManager.LoadScene(Scenes.ChoosePlayer);
        SceneManager.LoadScene(Scenes.Home);
        Assert.True(first != null);
        Assert.Same(first, SoundManager.instance);
        // After two scene loads the first instance is still the one in use, and Find resolves to
        // its object.
        Assert.Same(first.gameObject, GameObject.Find("SoundManager"));
    }

    [Fact]
    public void SoundManagerPlaysByItsRules()
    {
        SoundManager sound = SoundManager.instance;
        sound.PlaySingle(sound.PopupMusic);
        sound.PlaySingleAtEnd(sound.PlunkMusic);
        // PlaySingleAtEnd does not replace a clip that is playing.
        Assert.Same(sound.PopupMusic, Efx.clip);

        sound.StopPlayingMusicWithVolume();
        Assert.False(Efx.isPlaying);
        sound.PlayMusicInLoop(true);
        sound.PlaySingleAtEndAndStop(sound.PlunkMusic);
        // After a stop, with looping turned on, PlaySingleAtEndAndStop still plays at volume 1
        // with looping off.
        Assert.Equal((sound.PlunkMusic, 1f, false, true), (Efx.clip, Efx.volume, Efx.loop, Efx.isPlaying));

        sound.StopPlaySingle();
        sound.PlaySingleAtEnd(sound.ClockMusic);
        // With nothing playing, PlaySingleAtEnd starts its clip at once.
        Assert.Equal((sound.ClockMusic, 1f, true), (Efx.clip, Efx.volume, Efx.isPlaying));

        sound.PlaySingleForSec(sound.PerfumeMusic, 1);
        Host.Advance(0.9f);
        Assert.True(Efx.isPlaying);
        Host.Advance(0.2f);
        // PlaySingleForSec stops after its one second: still playing at 0.9 s, silent by 1.1 s.
        Assert.False(Efx.isPlaying);
    }

    [Fact]
    public void TheVolumeButtonMutesTheMusicAndHomeGoesHome()
    {
        SceneManager.LoadScene(Scenes.LevelSeven);
        AudioSource music = SoundManager.instance.musicSource;
        Image icon = GameObject.Find("ButtonsCanvas/Panel/BtnVolume").GetComponent<Image>();
        Assert.Equal("noMute", icon.sprite.name);
        User.Click("ButtonsCanvas/Panel/BtnVolume");
        Assert.Equal((0f, "mute"), (music.volume, icon.sprite.name));
        User.Click("ButtonsCanvas/Panel/BtnVolume");
        // Each click toggles the music volume between 0 and 1, and the icon between "mute" and
        // "noMute".
        Assert.Equal((1f, "noMute"), (music.volume, icon.sprite.name));
        User.Click("ButtonsCanvas/Panel/BtnHome");
        Assert.Equal(Scenes.Home, Host.SceneIndex);
    }

    [Fact]
    public void OnlyCompletelyWatchedVideosOpenTaniasLock()
    {
        User.Click("MenuCanvas/BtnPlay");
        User.Click("ChooseCanvas/BtnTania");
        // A locked Tania cannot be chosen: the name stays null.
        Assert.Null(GameManager.Instance.choosenPlayerName);
        Text label = GameObject.Find("VideoCountCanvas/TxtVideos").GetComponent<Text>();
        Assert.Equal("0 / 3 Video", label.text);

        foreach (string result in new[] { "incentivized_result_incomplete", "failed", "incentivized_result_complete", "incentivized_result_complete" })
        {
            User.Click("VideoCountCanvas/BtnWatch");
            HZIncentivizedAd.Finish(result);
        }
        // Only the two complete results count, so the label reads 2 of 3 and the lock stays.
        Assert.Equal("2 / 3 Video", label.text);
        Assert.NotNull(GameObject.Find("btnTaniaLock"));
        User.Click("VideoCountCanvas/BtnWatch");
        HZIncentivizedAd.Finish("incentivized_result_complete");
        Assert.Null(GameObject.Find("VideoCountCanvas"));
        // The third complete video closes the video canvas and removes the lock.
        Assert.Null(GameObject.Find("btnTaniaLock"));
        User.Click("ChooseCanvas/BtnTania");
        Assert.Equal("Tania", GameManager.Instance.choosenPlayerName);

        SceneManager.LoadScene(Scenes.ChoosePlayer);
        // The unlock outlasts a reload of the chooser scene.
        Assert.Null(GameObject.Find("btnTaniaLock"));
    }

    [Fact]
    public void AVideoThatFailsOrIsMissingCountsNothing()
    {
        User.Click("MenuCanvas/BtnPlay");
        User.Click("ChooseCanvas/BtnTania");
        Text label = GameObject.Find("VideoCountCanvas/TxtVideos").GetComponent<Text>();
        User.Click("VideoCountCanvas/BtnWatch");
        Assert.Equal(Color.red, label.color);
        // A Watch click with no video to show turns the label red with an "Unfortunately" message.
        Assert.StartsWith("Unfortunately", label.text);

        User.Click("VideoCountCanvas/BtnWatch");
        // The next Watch click turns the label white again.
        Assert.Equal(Color.white, label.color);
        HZIncentivizedAd.Finish("incentivized_result_incomplete");
        Assert.Equal("Ad Not Completed", label.text);
        User.Click("VideoCountCanvas/BtnWatch");
        HZIncentivizedAd.Finish("failed");
        Assert.Equal(Color.red, label.color);
        Assert.StartsWith("Unfortunately", label.text);
        // Neither an incomplete nor a failed video adds to the saved video count.
        Assert.Equal(0, PlayerPrefs.GetInt("VideoCount"));
    }

    [Fact]
    public void PausingSchedulesADailyReminderAndStartingOrResumingCancelsThem()
    {
        NotificationManager.SendCustom(new NotificationParams { Id = 1 });
        Host.Advance();
        // A notification sent before the game starts is cancelled at start.
        Assert.Empty(NotificationManager.scheduled);

        User.Pause();
        NotificationParams reminder = Assert.Single(NotificationManager.scheduled);
        // Pausing schedules a single reminder one day ahead, with a title and a message.
        Assert.Equal(TimeSpan.FromDays(1), reminder.Delay);
        Assert.NotEmpty(reminder.Title);
        Assert.NotEmpty(reminder.Message);

        User.Resume();
        Assert.Empty(NotificationManager.scheduled);
        User.Pause();
        // Resuming cancels the reminder, and pausing again leaves one, not two.
        Assert.Single(NotificationManager.scheduled);
    }

    [Fact]
    public void TheSharedHolderIsKeptAndAMissingManagerIsMade()
    {
        ExampleManagerShared shared = ExampleManagerShared.sharedManager;
        SceneManager.LoadScene(Scenes.LevelSeven);
        SceneManager.LoadScene(Scenes.Home);
        Assert.True(shared.AllGems != null);
        Assert.Same(shared, ExampleManagerShared.sharedManager);
        // The shared holder survives two scene loads as the same instance, and finding by type
        // returns it.
        Assert.Same(shared, UnityEngine.Object.FindObjectOfType(typeof(ExampleManagerShared)));

        Assert.Null(GameObject.Find("ExampleManager"));
        ExampleManager made = ExampleManager.sharedManager;
        Assert.Same(made.gameObject, GameObject.Find("ExampleManager"));
        // With no ExampleManager at home, asking for the shared one makes a new object of that
        // name whose tool fields are empty.
        Assert.Null(made.MouthOpener);
    }
}
