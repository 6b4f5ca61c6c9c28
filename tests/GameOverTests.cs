/*
 * Drives the game-over panel, the score label, the magic-cube ad popup and sharing, each test
 * starting from the home scene that GameTest loads. Timing checks bracket an event between two
 * steps: advancing 0.9 s and then 0.2 s more puts it between 0.9 and 1.1 s.
 */
using System.IO;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using VoxelBusters.NativePlugins.Demo;
using Xunit;

public class GameOverTests : GameTest
{
    [Fact]
    public void TheEndOfTheGameOverPanelShowsAnAdAndItsButtonsLoadScenes()
    {
        StartLevel(Scenes.LevelOne);
        // Plays the panel's tween directly instead of finishing the level; no interstitial at 0.9
        // s and one by 1.1 s put the ad at about one second.
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        Host.Advance(0.9f);
        Assert.Equal(0, Ads);
        Host.Advance(0.2f);
        Assert.Equal(1, Ads);
        Assert.Same(SoundManager.instance.ButtonPressMusic, Efx.clip);

        GameObject oldScore = GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore");
        User.Click("GameOverCanvas/Panel/Buttons/BtnRetry");
        Assert.Equal(Scenes.LevelOne, Host.SceneIndex);
        // Uses == rather than Assert.Null so the engine's equality decides, which in Unity reports
        // a destroyed object as null: Retry reloaded the scene and took the old label with it.
        Assert.True(oldScore == null);
        User.Click("GameOverCanvas/Panel/Buttons/BtnNext");
        Assert.Equal(Scenes.LevelTwo, Host.SceneIndex);
    }

    [Fact]
    public void TheScoreLabelShowsTheSavedPointsInTheNextLevel()
    {
        StartLevel(Scenes.LevelOne);
        Assert.Equal("0", Score);
        // Level one banks 40 points, which the level-two label shows on load; brushing then adds
        // 10 after a second, so 40 + 10 = 50.
        Program.PlayLevelOne();
        User.Click("GameOverCanvas/Panel/Buttons/BtnNext");
        Assert.Equal("40", Score);
        User.Drag(ExampleManagerLevel2.sharedManager.Brush, Scenes.Mouth);
        User.Wait(1);
        Assert.Equal("50", Score);
    }

    [Fact]
    public void TheMagicCubeOpensForOneInterstitial()
    {
        StartLevel(Scenes.LevelTwo);
        // Both tweens sit on one object and are told apart by id; Single fails the test if either
        // id is missing or repeated.
        DOTweenAnimation[] panel = GameObject.Find("AdsPopupCanvas/Panel").GetComponents<DOTweenAnimation>();
        int shown = 0, hidden = 0;
        panel.Single(animation => animation.id == "ShowAdsPanelAnim").onComplete.AddListener(() => shown++);
        panel.Single(animation => animation.id == "HideAdsPanelAnim").onComplete.AddListener(() => hidden++);
        User.Click("MagicCube/LockedCanvas/Panel/Button");
        User.Wait(1);
        Assert.Equal(0, shown);

        User.Drag(ExampleManagerLevel2.sharedManager.Brush, Scenes.Mouth);
        User.Wait(1);
        User.Click("MagicCube/LockedCanvas/Panel/Button");
        User.Wait(1);
        Assert.Equal((1, 0), (shown, hidden));

        User.Click("AdsPopupCanvas/Panel/BtnPlay");
        // The second Play click must add neither a hide nor another ad, hence (1, 1, 1).
        User.Click("AdsPopupCanvas/Panel/BtnPlay");
        User.Wait(1);
        Assert.Equal((1, 1, 1), (shown, hidden, Ads));
        Assert.Equal("Your Ad is loading !", GameObject.Find("AdsPopupCanvas/Panel/TxtAfterClickPlay").GetComponent<Text>().text);
        Assert.NotNull(GameObject.Find("AdsPopupCanvas/Panel/TxtLoading"));
        Assert.Null(GameObject.Find("MagicCube"));
    }

    [Fact]
    public void SharingShowsTheStoreLinkAndAScreenshotWithoutTheButtons()
    {
        // Removes any earlier file so that the Exists check shows starting the level writes the
        // screenshot.
        File.Delete(Utility.GetScreenshotPath());
        StartLevel(Scenes.LevelOne);
        Assert.True(File.Exists(Utility.GetScreenshotPath()));
        Assert.StartsWith(Application.persistentDataPath, Utility.GetScreenshotPath());

        User.Click("GameOverCanvas/Panel/Buttons/BtnShare");
        ShareSheet sheet = NPBinding.Sharing.lastShown;
        Assert.Contains("play.google.com/store/apps/details?id=", sheet.Text);
        Assert.True(sheet.isScreenShotAttached);
        // The buttons are gone 1.9 s after the click and back by 2.1 s.
        Host.Advance(1.9f);
        Assert.Null(GameObject.Find("GameOverCanvas/Panel/Buttons"));
        Host.Advance(0.2f);
        Assert.NotNull(GameObject.Find("GameOverCanvas/Panel/Buttons"));
    }
}
