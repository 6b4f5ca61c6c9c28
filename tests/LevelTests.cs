/*
 * Plays each level step by step, checking where tools and patients end up, when a tool is unlocked
 * and what score, saved points and interstitial count result. Each test begins at home and uses
 * StartLevel to choose a patient, Jhony unless named, and load the level. Tools are moved with
 * User.Drag and used with User.Tap, and Program's PlayLevel helpers play a whole level. Points
 * reads the saved "Points" value, Score reads the on-screen label and Ads reads the interstitial
 * count.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Theory]
    [InlineData("Jhony")]
    [InlineData("Tania")]
    public void TheChosenPatientTakesThePlace(string patient)
    {
        // The patient not chosen, whose placement is checked as well.
        string other = patient == "Jhony" ? "Tania" : "Jhony";
        StartLevel(Scenes.LevelOne, patient);
        AssertAt(patient == "Jhony" ? GameManager.Instance.JhonyPosOnLoadLeve : GameManager.Instance.taniaPosOnLoadLeve, GameObject.Find(patient));
        // The unchosen patient in level one is moved aside to x = -38 rather than removed.
        Assert.Equal(-38, GameObject.Find(other).transform.position.x);

        SceneManager.LoadScene(Scenes.LevelSeven);
        Assert.NotNull(GameObject.Find(patient));
        // In level seven the unchosen patient is removed outright instead.
        Assert.Null(GameObject.Find(other));

        SceneManager.LoadScene(Scenes.LevelSix);
        // The bad-mouth sprite's spot in level six depends on the patient; each vector is the
        // expected spot for one of them.
        AssertAt(patient == "Jhony" ? new Vector3(4.159454f, -1.897651f, -9) : new Vector3(4.596128f, -1.369047f, -9), ExampleManagerLevel6.sharedManager.PerfumeBadMouth);
    }

    [Fact]
    public void WithoutAPatientNothingMoves()
    {
        // With no patient chosen, loading a level writes this error to standard error, which
        // Errors captures, and leaves both patients at the origin.
        Assert.Contains("Send The Patiant Name From ChoosePlayer Scene", Errors(() => SceneManager.LoadScene(Scenes.LevelOne)));
        AssertAt(new Vector3(), GameObject.Find("Jhony"));
        AssertAt(new Vector3(), GameObject.Find("Tania"));
        Assert.Contains("Send The Patiant Name From ChoosePlayer Scene", Errors(() => SceneManager.LoadScene(Scenes.LevelSeven)));
        Assert.NotNull(GameObject.Find("Jhony"));
        Assert.NotNull(GameObject.Find("Tania"));
        SceneManager.LoadScene(Scenes.LevelSix);
        AssertAt(new Vector3(), ExampleManagerLevel6.sharedManager.PerfumeBadMouth);
    }

    [Theory]
    [InlineData("Jhony", "yes-close-chr1")]
    [InlineData("Tania", "girl2")]
    public void LevelOnePlaysThrough(string patient, string openMouth)
    {
        StartLevel(Scenes.LevelOne, patient);
        Program.PlayLevelOne();
        tk2dSprite mouth = GameObject.Find(patient).GetComponent<tk2dSprite>();
        // The open-mouth frame is named per patient, so the test takes its id from the sprite's
        // own collection.
        Assert.Equal(mouth.GetSpriteIdByName(openMouth), mouth.spriteId);
        Assert.True(GameObject.Find(patient).GetComponent<tk2dSpriteAnimator>().Playing);
        Assert.True(ExampleManager.sharedManager.germsAll.activeSelf);
        // After a full level one the label and saved points agree at 40, and one interstitial has
        // been shown.
        Assert.Equal(("40", 40, 1), (Score, Points, Ads));
    }

    [Fact]
    public void AToolWorksOnlyInItsTurnAndInItsBox()
    {
        StartLevel(Scenes.LevelOne);
        ExampleManager shared = ExampleManager.sharedManager;
        User.Drag(shared.WaterShower, Scenes.Mouth);
        // A tool dragged out of its turn snaps back to the start position stored on the
        // GameManager.
        AssertAt(GameManager.Instance.oldPosWaterShower, shared.WaterShower);
        User.Tap(shared.MouthOpener);
        // A tap on the opener before it is placed in the mouth scores nothing.
        Assert.Equal("0", Score);

        User.Drag(shared.MouthOpener, new Vector3(0, 3));
        // Dropped outside the mouth, the opener stays where it was dropped and keeps its original
        // z.
        AssertAt(new Vector3(0, 3, GameManager.Instance.oldPosMouthOpener.z), shared.MouthOpener);
        User.Drag(shared.MouthOpener, Scenes.Mouth);
        AssertAt(new Vector3(-1.7f, -2.5f), shared.MouthOpener);
        // Dropping it on the mouth snaps it to (-1.7, -2.5) and removes its drag component, so the
        // next drag leaves it there.
        Assert.Null(shared.MouthOpener.GetComponent<DragLevelOne>());
        User.Drag(shared.MouthOpener, new Vector3(0, 3));
        AssertAt(new Vector3(-1.7f, -2.5f), shared.MouthOpener);

        User.Tap(shared.MouthOpener);
        Assert.Equal("10", Score);
        User.Tap(shared.MouthOpener);
        // Only the first tap in place scores: 0 + 10 = 10, and a second tap adds nothing.
        Assert.Equal("10", Score);
    }

    [Fact]
    public void LevelTwoPlaysThrough()
    {
        StartLevel(Scenes.LevelTwo);
        Program.PlayLevelTwo();
        Assert.True(GameObject.Find("TrayKantee1").GetComponent<MeshRenderer>().enabled);
        Assert.True(GameObject.Find("TrayKantee2").GetComponent<MeshRenderer>().enabled);
        // Both kantees appear on the tray; 30 points and two interstitials.
        Assert.Equal(("30", 30, 2), (Score, Points, Ads));
    }

    [Fact]
    public void TheBrushBrushesAndTheClipHoldsOneKanteeAtATime()
    {
        StartLevel(Scenes.LevelTwo);
        ExampleManagerLevel2 shared = ExampleManagerLevel2.sharedManager;
        User.Drag(shared.Brush, Scenes.Mouth);
        Assert.False(shared.Brush.GetComponent<MeshRenderer>().enabled);
        // While brushing, the brush's own renderer is hidden and its child's renderer is shown.
        Assert.True(shared.Brush.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        User.Wait(1);
        Assert.True(shared.Brush.GetComponent<MeshRenderer>().enabled);
        // After one second the brush shows again and its child's collider is off, so it cannot
        // brush a second time.
        Assert.False(shared.Brush.transform.GetChild(0).GetComponent<Collider>().enabled);

        Vector3 tray = GameObject.Find("TrayForClip").transform.position, kantee2 = GameObject.Find("Kantee2").transform.position;
        tk2dSprite clip = shared.Clip.GetComponent<tk2dSprite>();
        User.Drag(shared.Clip, tray);
        // These 10 points come from the brushing alone: taking the empty clip to the tray adds
        // nothing.
        Assert.Equal(10, Points);
        User.Drag(shared.Clip, GameObject.Find("Kantee1").transform.position);
        Assert.Equal(clip.GetSpriteIdByName("pin-piker.close"), clip.spriteId);
        User.Drag(shared.Clip, kantee2);
        // While holding Kantee1, the clip leaves Kantee2 in place.
        Assert.NotNull(GameObject.Find("Kantee2"));
        User.Drag(shared.Clip, tray);
        Assert.Equal(clip.GetSpriteIdByName("pin-piker"), clip.spriteId);
        Assert.Equal((true, false), (GameObject.Find("TrayKantee1").GetComponent<MeshRenderer>().enabled, GameObject.Find("TrayKantee2").GetComponent<MeshRenderer>().enabled));
        // One kantee on the tray is not enough: the cotton stays locked until both are delivered.
        Assert.Null(shared.Cotton.GetComponent<DragLevelTwo>());

        User.Drag(shared.Clip, kantee2);
        User.Drag(shared.Clip, tray);
        Assert.Equal(20, Points);
        Assert.NotNull(shared.Cotton.GetComponent<DragLevelTwo>());
        // The second kantee adds 10, for 10 + 10 = 20, and unlocks the cotton and shows its hint.
        Assert.True(shared.CottonHint.activeSelf);
    }

    [Fact]
    public void LevelThreePlaysThrough()
    {
        StartLevel(Scenes.LevelThree);
        Program.PlayLevelThree();
        Assert.True(ExampleManagerLevel3.sharedManager.FishSkelTray.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(("30", 30, 1), (Score, Points, Ads));
    }

    [Fact]
    public void EachInjectionSideCountsOnceAndBothUnlockTheMedicine()
    {
        StartLevel(Scenes.LevelThree);
        ExampleManagerLevel3 shared = ExampleManagerLevel3.sharedManager;
        User.Drag(shared.Injection, shared.rightTransparentRedGerm.transform.position);
        // On the right germ the injection snaps to (3.7, -4.2).
        AssertAt(new Vector3(3.7f, -4.2f), shared.Injection);
        User.Tap(shared.Injection);
        User.Tap(shared.Injection);
        // Two taps plus a direct call to the right-side handler trigger the same side three times,
        // yet one side alone scores nothing and leaves the medicine locked.
        shared.Injection.GetComponent<OnClickInjection>().OnClickInjectionRightRedGerm();
        Assert.True(shared.rightTransparentRedGerm == null);
        Assert.Equal(0, Points);
        Assert.Null(shared.Medicine.GetComponent<DragLevelThree>());
        Host.Advance(0.25f);
        Assert.NotEqual(GameManager.Instance.oldPosInjection.y, shared.Injection.transform.position.y);
        Host.Advance(0.25f);
        // The injection travels back over about half a second: off its start height at 0.25 s, at
        // its stored start by 0.5 s.
        AssertAt(GameManager.Instance.oldPosInjection, shared.Injection);

        User.Drag(shared.Injection, shared.leftTransparentRedGerm.transform.position);
        User.Tap(shared.Injection);
        // The left side completes the pair: 10 points, the medicine unlocks and both hints show.
        Assert.Equal(10, Points);
        Assert.NotNull(shared.Medicine.GetComponent<DragLevelThree>());
        Assert.True(shared.MedicineHint.activeSelf && shared.MedicineTextHint.activeSelf);

        User.Drag(shared.Medicine, Scenes.Mouth);
        Assert.True(shared.Medicine.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        User.Wait(1);
        Assert.False(shared.Medicine.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        User.Drag(shared.Fish, shared.FishTray.transform.position);
        Assert.False(shared.FishSkelTray.GetComponent<MeshRenderer>().enabled);
        // The fish on its tray brings the total to 20 while the skeleton on the tray stays hidden.
        Assert.Equal(20, Points);
    }

    [Fact]
    public void ATapOnTheFishSkeletonMakesItFall()
    {
        StartLevel(Scenes.LevelThree);
        Rigidbody skeleton = ExampleManagerLevel3.sharedManager.FishSkeletonGerm.GetComponent<Rigidbody>();
        User.Tap(skeleton.gameObject);
        // A tap sets the velocity to exactly (1, 1, 1) and turns on gravity; the floats are
        // compared exactly.
        Assert.Equal((1f, 1f, 1f, true), (skeleton.velocity.x, skeleton.velocity.y, skeleton.velocity.z, skeleton.useGravity));
        User.Wait(1);
        // One interstitial follows within a second, and the tap itself scores no points.
        Assert.Equal((1, 0), (Ads, Points));
    }

    [Fact]
    public void LevelFivePlaysThrough()
    {
        StartLevel(Scenes.LevelFive);
        Program.PlayLevelFive();
        Assert.Equal(("30", 30, 2), (Score, Points, Ads));
    }

    [Theory]
    [InlineData("Jhony")]
    [InlineData("Tania")]
    public void TheIceUnlocksOnceAfterBothCreams(string patient)
    {
        StartLevel(Scenes.LevelFive, patient);
        ExampleManagerLevel5 shared = ExampleManagerLevel5.sharedManager;
        User.Drag(shared.Cream, shared.leftOrangeGerm.transform.position);
        User.Wait(3.5f);
        // After one cream the relief clip matches the patient: the men's clip for Jhony, the
        // women's for Tania.
        Assert.Same(patient == "Jhony" ? SoundManager.instance.ReliefMusicMen : SoundManager.instance.ReliefMusicWomen, Efx.clip);
        Assert.True(shared.leftOrangeGerm == null);
        Assert.NotNull(shared.Cream.GetComponent<DragLevelFive>());
        Assert.Null(shared.Ice.GetComponent<DragLevelFive>());
        // One germ cleared is not enough: the cream stays draggable, the ice stays locked and no
        // points are given.
        Assert.Equal(0, Points);

        User.Drag(shared.Cream, shared.rightOrangeGerm.transform.position);
        User.Wait(3.5f);
        LevelFiveOnCompleteManager onComplete = (LevelFiveOnCompleteManager)Object.FindObjectOfType(typeof(LevelFiveOnCompleteManager));
        onComplete.ClockHourNeedleCompleteLeft();
        // Both clock-needle handlers are called directly, left then right, to finish the second
        // cream's wait.
        onComplete.ClockHourNeedleCompleteRight();
        Assert.Equal(10, Points);
        // Single checks that the ice got exactly one drag component even though both handlers ran.
        Assert.Single(shared.Ice.GetComponents<DragLevelFive>());
        Assert.Null(shared.Cream.GetComponent<DragLevelFive>());
        Assert.True(GameObject.Find("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button>().interactable);

        User.Drag(shared.Ice, Scenes.Mouth);
        User.Wait(1.25f);
        Assert.NotNull(shared.Ice.GetComponent<DragLevelFive>());
        User.Wait(0.25f);
        // The ice's drag component is still there at 1.25 s and gone by 1.5 s, when the 10 more
        // points for 20 are in.
        Assert.Null(shared.Ice.GetComponent<DragLevelFive>());
        Assert.Equal(20, Points);
    }

    [Fact]
    public void LevelSixPlaysThroughAndNextClearsTheMagnifyingStep()
    {
        StartLevel(Scenes.LevelSix);
        Program.PlayLevelSix();
        ExampleManagerLevel6 shared = ExampleManagerLevel6.sharedManager;
        Assert.True(shared.germsAll.activeSelf);
        Assert.Equal("OpenMedicine", shared.MedicineThings.transform.GetChild(0).name);
        Assert.Equal(("30", 30, 2), (Score, Points, Ads));
        Assert.True(GameManager.Instance.isMagnifyingWorkStarts);
        User.Click("GameOverCanvas/Panel/Buttons/BtnNext");
        // Next is expected to clear the magnifying flag set while the level was played.
        Assert.False(GameManager.Instance.isMagnifyingWorkStarts);
    }

    [Fact]
    public void ThreePerfumeTapsFadeTheBadMouthAndUnlockTheGlass()
    {
        StartLevel(Scenes.LevelSix);
        ExampleManagerLevel6 shared = ExampleManagerLevel6.sharedManager;
        tk2dSprite badMouth = shared.PerfumeBadMouth.GetComponent<tk2dSprite>();
        User.Drag(shared.MedicineSpoon, Scenes.Mouth);
        User.Wait(3.5f);
        Assert.Equal(10, Points);
        User.Tap(shared.Perfume);
        // A perfume tap before it is placed in the mouth leaves the bad mouth fully opaque.
        Assert.Equal(1f, badMouth.color.a);

        User.Drag(shared.Perfume, Scenes.Mouth);
        foreach (float alpha in new[] { 0.5f, 0.2f, 0f })
        {
            // Checked before each tap, so the glass stays locked through the first three taps.
            Assert.Null(shared.MagnifyingGlass.GetComponent<DragLevelSix>());
            User.Tap(shared.Perfume);
            Assert.Equal(alpha, badMouth.color.a);
        }
        User.Tap(shared.Perfume);
        // A fourth tap keeps alpha at 0 and scores nothing more: 10 for the spoon and 10 for the
        // perfume make 20.
        Assert.Equal((0f, 20), (badMouth.color.a, Points));
        Assert.NotNull(shared.MagnifyingGlass.GetComponent<DragLevelSix>());
    }
}
