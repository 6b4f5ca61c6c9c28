/*
 * Stands in for the game's scene files. Register ties each build index to a builder, and each
 * builder makes GameObjects by name, adds the game's components, sets their reference fields and
 * adds Button listeners. The helpers at the end each add one kind of component and return the
 * object, so calls nest. Later lookups depend on the names and the child order: Program and User
 * find objects by slash paths such as ButtonsCanvas/Panel/Image/TxtScore, and the drag scripts
 * read children by index. Canvases and MagicCube add the UI that several levels share, and Fill
 * makes the markers that a level's manager still lacks.
 */
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VoxelBusters.NativePlugins.Demo;

/// <summary>
/// The host's part of Unity's scene files: one builder per build index, each making only the
/// objects that the scripts find by name or reference, and wiring what a scene wires.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// There is no level four: LevelFive is 5, so Next from LevelThree (4) asks for 5.
    /// </summary>
    public const int Home = 0, ChoosePlayer = 1, LevelOne = 2, LevelTwo = 3, LevelThree = 4, LevelFive = 5, LevelSix = 6, LevelSeven = 7;

    /// <summary>Where the patient's mouth is: inside every BL/TR box.</summary>
    public static readonly Vector3 Mouth = new Vector3(0, -2);

    public static void Register()
    {
        Host.Register(Home, BuildHome);
        Host.Register(ChoosePlayer, BuildChoosePlayer);
        Host.Register(LevelOne, BuildLevelOne);
        Host.Register(LevelTwo, BuildLevelTwo);
        Host.Register(LevelThree, BuildLevelThree);
        Host.Register(LevelFive, BuildLevelFive);
        Host.Register(LevelSix, BuildLevelSix);
        Host.Register(LevelSeven, BuildLevelSeven);
    }

    static void BuildHome()
    {
        GameObject sound = Make("SoundManager");
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.efxSource = sound.AddComponent<AudioSource>();
        soundManager.musicSource = sound.AddComponent<AudioSource>();
        // Every public AudioClip field of SoundManager gets a clip named after that field, so
        // User's sound line prints the field name, for example WaterSuckerMusic.
        foreach (FieldInfo clip in typeof(SoundManager).GetFields().Where(field => field.FieldType == typeof(AudioClip)))
            clip.SetValue(soundManager, new AudioClip { name = clip.Name });
        Make("ShowAds").AddComponent<ShowAds>();
        GameObject shared = Make("ExampleManagerShared");
        shared.AddComponent<ExampleManagerShared>().AllGems = Make("AllGems", parent: shared);
        // User.Pause and User.Resume find this component by type.
        Make("LocalPushNotification").AddComponent<LocalPushNotification>();

        // The exit dialog starts inactive; OnClickExitGame reaches it through buttons.ExitCanvas,
        // which is set below.
        GameObject exitCanvas = Make("ExitCanvas", active: false);
        OnClickExitCanvas exit = exitCanvas.AddComponent<OnClickExitCanvas>();
        Button("BtnYes", exitCanvas, exit.OnClickYesBtn);
        Button("BtnNo", exitCanvas, exit.OnClickNoBtn);
        GameObject menu = Make("MenuCanvas");
        OnClickButtonsManager buttons = menu.AddComponent<OnClickButtonsManager>();
        buttons.ExitCanvas = exitCanvas;
        Button("BtnPlay", menu, () => buttons.OnClickGoToLevelNumber(ChoosePlayer));
        Button("BtnExit", menu, buttons.OnClickExitGame);
    }

    static void BuildChoosePlayer()
    {
        GameObject chooser = Make("ChoosePlayer");
        ChoosenPlayer choose = chooser.AddComponent<ChoosenPlayer>();
        choose.loadingImage = Make("LoadingImage", active: false);
        GameObject videoCanvas = Make("VideoCountCanvas", active: false);
        VideoCountCanvasScript videos = videoCanvas.AddComponent<VideoCountCanvasScript>();
        // Program reads this label before and after the video.
        videos.txtVideos = Label("TxtVideos", videoCanvas);
        Button("BtnWatch", videoCanvas, videos.OnClickLoadRewardedVideo);
        Button("BtnClose", videoCanvas, videos.HideVideoCountCanvas);

        GameObject canvas = Make("ChooseCanvas");
        Button("BtnJhony", canvas, () => choose.OnClickPlayerChoose("Jhony"));
        GameObject tania = Button("BtnTania", canvas, () => choose.OnClickPlayerChoose("Tania"));
        // The lock handler lives on the chooser object and holds the video canvas it works with.
        OnClickLoadVideo locked = chooser.AddComponent<OnClickLoadVideo>();
        locked.canvasLock = videoCanvas;
        // The lock lies on Tania's button and takes her taps until it goes.
        locked.btnLockTania = Button("btnTaniaLock", tania, locked.OnClickActiveCanvasLock);
        Button("BtnGo", canvas, () => choose.OnClickGoToLevelNumber(LevelOne));
    }

    static void BuildLevelOne()
    {
        GameObject level = Make("Level");
        // The managers sit together on one Level object, and the drag scripts find the completion
        // manager by type.
        ExampleManager shared = level.AddComponent<ExampleManager>();
        level.AddComponent<LevelOneOnCompleteManager>();
        LevelOneManager patients = level.AddComponent<LevelOneManager>();
        patients.jhonny = Patient("Jhony", "close-chr1", "yes-close-chr1");
        patients.tania = Patient("Tania", "girl1", "girl2");

        // Tools start at the old positions kept in GameManager.Instance.
        shared.MouthOpener = Tool("MouthOpener", GameManager.Instance.oldPosMouthOpener);
        shared.MouthOpener.AddComponent<DragLevelOne>();
        // The opener's tk2dButton starts disabled, and DragLevelOne sets its message name once the
        // opener is placed.
        shared.MouthOpener.AddComponent<tk2dButton>().enabled = false;
        shared.MouthOpener.AddComponent<OnClickMouthOpener>();
        shared.WaterShower = Tool("WaterShower", GameManager.Instance.oldPosWaterShower);
        shared.WaterSucker = Tool("WaterSucker", GameManager.Instance.oldPosWaterSucker);
        shared.FlashLight = Tool("FlashLight", GameManager.Instance.oldPosFlashLight);
        // Fill runs after the tools are set, so it makes only the manager's GameObject fields that
        // are still null, here the BL/TR markers, the hints and germsAll. The names listed here
        // start inactive.
        Fill(shared, "WaterShowerHint", "WaterShowerTextHint", "WaterSuckerHint", "WaterSuckerTextHint", "FlashLightHint", "FlashLightTextHint", "germsAll");
        Canvases(LevelOne);
    }

    static void BuildLevelTwo()
    {
        GameObject level = Make("Level");
        ExampleManagerLevel2 shared = level.AddComponent<ExampleManagerLevel2>();
        level.AddComponent<LevelTwoOnCompleteManager>();

        shared.Brush = Tool("Brush", GameManager.Instance.oldPosBrush);
        shared.Brush.AddComponent<DragLevelTwo>();
        // The brush gets a collider and a renderer, which DragLevelTwo turns off while brushing.
        shared.Brush.AddComponent<Collider>();
        shared.Brush.AddComponent<MeshRenderer>();
        // Brushing must stay the brush's first child, because DragLevelTwo turns on the collider
        // and renderer of GetChild(0) instead; both start disabled here.
        GameObject brushing = Make("Brushing", parent: shared.Brush);
        brushing.AddComponent<Collider>().enabled = false;
        brushing.AddComponent<MeshRenderer>().enabled = false;
        shared.Clip = Box(Tool("Clip", GameManager.Instance.oldPosClip));
        Sprites(shared.Clip, "pin-piker", "pin-piker.close");
        shared.Clip.AddComponent<ClipCollider>();
        shared.Cotton = Tool("Cotton", GameManager.Instance.oldPosCotton);

        // These are two teeth with colliders, at (-1, -2) and (1, -2) inside the mouth box, and
        // Program drags the clip to each.
        Box(Make("Kantee1", new Vector3(-1, -2)));
        Box(Make("Kantee2", new Vector3(1, -2)));
        // The clip tray at (4, -4) carries the TrayDisapear animation and two hidden slots named
        // after the teeth.
        GameObject tray = Box(Animate(Make("TrayForClip", new Vector3(4, -4)), "TrayDisapear"));
        Make("TrayKantee1", parent: tray).AddComponent<MeshRenderer>().enabled = false;
        Make("TrayKantee2", parent: tray).AddComponent<MeshRenderer>().enabled = false;
        Fill(shared, "ClipHint", "ClipTextHint", "CottonHint", "CottonTextHint", "FlashLightHint", "FlashLightTextHint", "germsAll");
        MagicCube();
        Canvases(LevelTwo);
    }

    static void BuildLevelThree()
    {
        GameObject level = Make("Level");
        ExampleManagerLevel3 shared = level.AddComponent<ExampleManagerLevel3>();
        Sprites(level, "dropper", "tube");
        level.AddComponent<LevelThreeOnCompleteManager>();

        // Like the mouth opener, the injection starts with its tk2dButton off.
        shared.Injection = Box(Tool("Injection", GameManager.Instance.oldPosInjection));
        shared.Injection.AddComponent<DragLevelThree>();
        shared.Injection.AddComponent<InjectionCollider>();
        shared.Injection.AddComponent<tk2dButton>().enabled = false;
        shared.Injection.AddComponent<OnClickInjection>();
        // Program drags the injection to these two germ positions.
        shared.rightTransparentRedGerm = Box(Make("RedTransparentGermRight", new Vector3(3.7f, -4.2f)));
        shared.leftTransparentRedGerm = Box(Make("RedTransparentGermLeft", new Vector3(-1, -3.7f)));

        shared.Medicine = Tool("Medicine", GameManager.Instance.oldPosMedicine);
        Sprites(shared.Medicine, "dropper", "tube");
        // Drop must stay the dropper's first child, because DragLevelThree shows the renderer of
        // GetChild(0) while the dropper works.
        Make("Drop", parent: shared.Medicine).AddComponent<MeshRenderer>().enabled = false;

        // The fish is picked with a clip: one object under both names.
        shared.Fish = shared.ClipForFish = Box(Tool("ClipForFish", GameManager.Instance.oldPosFish));
        Sprites(shared.Fish, "pin-piker", "pin-piker2");
        shared.Fish.AddComponent<FishCollider>();
        // The fish skeleton at (1, -1.5) holds FishGerm at its own origin, which is the point
        // Program drags the fish clip to. Its tk2dButton message is OnClickFishDisable.
        shared.FishSkeletonGerm = Make("FishSkeletonGerm", new Vector3(1, -1.5f));
        shared.FishSkeletonGerm.AddComponent<Rigidbody>();
        shared.FishSkeletonGerm.AddComponent<tk2dButton>().messageName = "OnClickFishDisable";
        shared.FishSkeletonGerm.AddComponent<OnClickFish>();
        Box(Make("FishGerm", parent: shared.FishSkeletonGerm));
        // The fish tray at (5, -6) holds a hidden FishSkelTray.
        shared.FishTray = Box(Animate(Make("TrayForFish", new Vector3(5, -6)), "TrayDisapear"));
        shared.FishSkelTray = Make("FishSkelTray", parent: shared.FishTray);
        shared.FishSkelTray.AddComponent<MeshRenderer>().enabled = false;
        Fill(shared, "MedicineHint", "MedicineTextHint", "FishHint", "FishTextHint", "germsAll");
        Canvases(LevelThree);
    }

    static void BuildLevelFive()
    {
        GameObject level = Make("Level");
        ExampleManagerLevel5 shared = level.AddComponent<ExampleManagerLevel5>();
        level.AddComponent<LevelFiveOnCompleteManager>();

        shared.Cream = Box(Tool("Cream", GameManager.Instance.oldPosCream));
        shared.Cream.AddComponent<DragLevelFive>();
        // Each germ and its cream drop share one point, (-1.5, -3) or (1.5, -3), so DragLevelFive
        // plays the drop where the cream touched.
        shared.leftOrangeGerm = Box(Make("leftOrangeGerm", new Vector3(-1.5f, -3)));
        shared.rightOrangeGerm = Box(Make("rightOrangeGerm", new Vector3(1.5f, -3)));
        shared.leftCreamDrop = Tool("leftCreamDrop", new Vector3(-1.5f, -3));
        shared.rightCreamDrop = Tool("rightCreamDrop", new Vector3(1.5f, -3));
        shared.clock = Clock(new Vector3(20, -4.339244f, 1));
        shared.Ice = Tool("Ice", GameManager.Instance.oldPosIce);
        shared.WaterSucker = Tool("WaterSucker", GameManager.Instance.oldPosWaterSucker);
        Fill(shared, "IceHint", "IceTextHint", "TissueHint", "TissueTextHint", "WaterSuckerHint", "WaterSuckerTextHint", "germsAll");
        MagicCube();
        Canvases(LevelFive);
    }

    static void BuildLevelSix()
    {
        GameObject level = Make("Level");
        ExampleManagerLevel6 shared = level.AddComponent<ExampleManagerLevel6>();
        // The completion manager is kept so that its spoon handler can serve as the callback of
        // the animation below.
        LevelSixOnCompleteManager onComplete = level.AddComponent<LevelSixOnCompleteManager>();

        shared.MedicineSpoon = Tool("MedicineSpoon", GameManager.Instance.oldPosMedicineLevelSix);
        shared.MedicineSpoon.AddComponent<DragLevelSix>();
        Make("OpenMedicine", parent: shared.MedicineSpoon);
        shared.clock = Clock(new Vector3(30, -4.339244f));
        // The DisappearSpoonMedicine tween calls OnCompleteMedicineInSpoonDisapear when it
        // completes.
        shared.MedicineInsideSpoon = Animate(Make("MedicineInsideSpoon"), "DisappearSpoonMedicine", onComplete.OnCompleteMedicineInSpoonDisapear);
        shared.Perfume = Tool("Perfume", GameManager.Instance.oldPosPerfume);
        // The button starts disabled, and DragLevelSix enables it once the perfume reaches the
        // mouth.
        tk2dButton perfumeButton = shared.Perfume.AddComponent<tk2dButton>();
        perfumeButton.messageName = "OnClickPerfumeButton";
        perfumeButton.enabled = false;
        shared.Perfume.AddComponent<OnClickPerfume>();
        shared.PerfumeBadMouth = Sprites(Make("PerfumeBadMouth"), "bad-mouth");
        shared.PerfumeBadMouth.AddComponent<BadMouthAdjustment>();
        shared.MagnifyingGlass = Tool("MagnifyingGlass", GameManager.Instance.oldPosMagnifyingGlass);
        Fill(shared, "PerfumeHint", "PerfumeTextHint", "MagnifyingGlassHint", "MagnifyingGlassTextHint", "germsAll");
        MagicCube();
        Canvases(LevelSix);
    }

    static void BuildLevelSeven()
    {
        // Level seven has only the two patients and the button canvas, because Canvases builds no
        // game-over panel for it.
        LevelSevenManager patients = Make("Level").AddComponent<LevelSevenManager>();
        patients.jhonny = Make("Jhony");
        patients.tania = Make("Tania");
        Canvases(LevelSeven);
    }

    /// <summary>The score and button canvases of a level; every level but the last ends in a
    /// game-over panel whose buttons retry this scene or go on to the next.</summary>
    static void Canvases(int scene)
    {
        GameObject canvas = Make("ButtonsCanvas");
        UIButtonManager buttons = canvas.AddComponent<UIButtonManager>();
        buttons.muteSprite = new Sprite { name = "mute" };
        buttons.noMuteSprite = new Sprite { name = "noMute" };
        canvas.AddComponent<LoadPreviousScore>();
        GameObject panel = Make("Panel", parent: canvas);
        // User and DragLevelSix look up the score label by the path
        // ButtonsCanvas/Panel/Image/TxtScore.
        Label("TxtScore", Make("Image", parent: panel));
        Button("BtnVolume", panel, buttons.OnClickMusic).AddComponent<Image>();
        Button("BtnHome", panel, buttons.OnClickGoTOHome);
        if (scene == LevelSeven)
            return;

        GameObject gameOver = Make("GameOverCanvas");
        GameOverCanvasManager manager = gameOver.AddComponent<GameOverCanvasManager>();
        OnClickShare share = gameOver.AddComponent<OnClickShare>();
        gameOver.AddComponent<Utility>();
        GameObject gameOverPanel = Make("Panel", parent: gameOver);
        // The game-over panel's tween has an empty id and calls OnGameOverAnimationPlay when it
        // completes; DragLevelSix starts it with DOPlay.
        Animate(gameOverPanel, "", gameOverPanel.AddComponent<OnGameOverPanelPlayMusic>().OnGameOverAnimationPlay);
        share.buttonPanel = Make("Buttons", parent: gameOverPanel);
        // Both lambdas capture scene after the reset handler runs. For example, from LevelTwo (3),
        // Retry asks for 3 and Next asks for 4, which is LevelThree.
        Button("BtnRetry", share.buttonPanel, () => { manager.OnClickResetVariables(); manager.OnClickRetry(scene); });
        Button("BtnNext", share.buttonPanel, () => { manager.OnClickResetVariables(); manager.OnClickNextLevel(scene + 1); });
        Button("BtnShare", share.buttonPanel, share.OnClickShareBtn);
    }

    /// <summary>The locked magic cube, whose button a level's step makes interactable, and its ads popup.</summary>
    static void MagicCube()
    {
        GameObject popup = Make("AdsPopupCanvas");
        OnClickLUnock unlock = popup.AddComponent<OnClickLUnock>();
        // Animate adds one DOTweenAnimation per call, so the popup panel carries two, one with
        // each id.
        GameObject panel = Animate(Animate(Make("Panel", parent: popup), "ShowAdsPanelAnim"), "HideAdsPanelAnim");
        unlock.txtAfterClickPlay = Label("TxtAfterClickPlay", panel);
        unlock.txtLoading = Make("TxtLoading", parent: panel, active: false);
        Button("BtnPlay", panel, unlock.OnClickPlayButton);

        GameObject lockPanel = Make("Panel", parent: Make("LockedCanvas", parent: Make("MagicCube")));
        OnClickLockItem lockItem = lockPanel.AddComponent<OnClickLockItem>();
        // Program clicks the path MagicCube/LockedCanvas/Panel/Button. As built, the button is not
        // interactable, so User.Click does nothing until a level step makes it interactable.
        Button("Button", lockPanel, lockItem.OnClickShowAdsPanel).GetComponent<Button>().interactable = false;
    }

    /// <summary>Makes each GameObject field the builder left unset an object of the field's name:
    /// BL and TR markers around the mouth, the hidden ones inactive.</summary>
    static void Fill(MonoBehaviour holder, params string[] hidden)
    {
        // GetFields lists public fields. Only the GameObject fields that are still null get made,
        // so the fields set above keep their objects.
        foreach (FieldInfo field in holder.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject) && field.GetValue(holder) == null))
        {
            // Names ending in BL go to Mouth + (-2.5, -2.5) = (-2.5, -4.5), and names ending in TR
            // go to (2.5, 0.5). For example, IceBL and IceTR make a 5 by 5 box around the mouth.
            // Other fields sit at the origin.
            Vector3 position = field.Name.EndsWith("BL") ? Mouth + new Vector3(-2.5f, -2.5f) : field.Name.EndsWith("TR") ? Mouth + new Vector3(2.5f, 2.5f) : new Vector3();
            // A field named in hidden starts inactive, for example germsAll, which DragLevelSix
            // activates.
            field.SetValue(holder, Make(field.Name, position, active: !hidden.Contains(field.Name)));
        }
    }

    static GameObject Make(string name, Vector3 localPosition = default, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        // A null parent leaves the object at the root. The position is set after parenting, so it
        // is relative to the parent.
        made.transform.SetParent(parent?.transform);
        made.transform.localPosition = localPosition;
        // The active state is set last, and GameObject.Find does not return inactive objects.
        made.SetActive(active);
        return made;
    }

    static GameObject Tool(string name, Vector3 position)
    {
        // Every tool carries a DOTweenAnimation with an empty id.
        return Animate(Make(name, position), "");
    }

    static GameObject Animate(GameObject animated, string id, UnityAction onComplete = null)
    {
        DOTweenAnimation animation = animated.AddComponent<DOTweenAnimation>();
        animation.id = id;
        // Without a callback, the tween's onComplete is left empty.
        if (onComplete != null)
            animation.onComplete.AddListener(onComplete);
        return animated;
    }

    /// <summary>The clock's child 1 is the needle whose animation the levels play.</summary>
    static GameObject Clock(Vector3 position)
    {
        GameObject clock = Make("clock", position);
        Make("Face", parent: clock);
        // Face is made first so that the needle is child 1, and the needle's tween lasts 2
        // seconds.
        Animate(Make("HourNeedle", parent: clock), "").GetComponent<DOTweenAnimation>().duration = 2;
        return clock;
    }

    static GameObject Box(GameObject boxed)
    {
        boxed.AddComponent<Collider2D>();
        return boxed;
    }

    static GameObject Sprites(GameObject sprite, params string[] names)
    {
        // The tk2dSprite's collection lists the given sprite names in the order given.
        sprite.AddComponent<tk2dSprite>().Collection.spriteNames = names;
        return sprite;
    }

    static GameObject Patient(string name, params string[] sprites)
    {
        GameObject patient = Sprites(Make(name), sprites);
        patient.AddComponent<tk2dSpriteAnimator>();
        return patient;
    }

    static GameObject Button(string name, GameObject parent, UnityAction onClick)
    {
        GameObject button = Make(name, parent: parent);
        // The handler is added as a listener, so User.Click runs it through onClick.Invoke.
        button.AddComponent<Button>().onClick.AddListener(onClick);
        return button;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent: parent).AddComponent<Text>();
    }
}
