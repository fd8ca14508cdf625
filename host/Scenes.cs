// The scenes and prefabs that the game's scripts load, built as their scene and prefab files
// would hold them, for the engine stand-in.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Engine.Reset clears every registered scene and prefab, so this must run after each reset and
    /// before the first SceneManager.LoadScene. Program.Boot calls it in that order. Registering a
    /// name again replaces its builder.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Splash", BuildSplash);
        Engine.RegisterScene("Main", BuildMain);
        Engine.RegisterScene("Shop", BuildShop);
        // Prefabs are keyed by the ResourceObject path strings, so loading one of those paths
        // gives a Prefab whose builder Object.Instantiate calls.
        Engine.RegisterPrefab(ResourceObject.purchaseMessageBoxObject, BuildPurchaseMessageBox);
        Engine.RegisterPrefab(ResourceObject.dialogBox, BuildDialogBox);
    }

    //------------------------------------------
    // SCENES
    //------------------------------------------

    static void BuildSplash()
    {
        // The game's managers share one object, which each of them keeps across scenes.
        GameObject game = new GameObject("Game");
        // Each AddComponent sends Awake and then OnEnable within the call, so these Awake methods
        // run in the order the components are added. Start is sent only at the next Engine.Frame,
        // once every component is on the object.
        game.AddComponent<Language>();
        game.AddComponent<Configure>();
        game.AddComponent<GameData>();
        game.AddComponent<LevelLoader>();

        // Awake has already run inside AddComponent, so the sources and clips assigned below are
        // in place only from Start on.
        SoundManager sound = game.AddComponent<SoundManager>();
        sound.efxSource = AddChild(game, "Effects").AddComponent<AudioSource>();
        sound.bgMusic = AddChild(game, "Music").AddComponent<AudioSource>();
        sound.buttonClick = Clip("Button Click");
        sound.wrongLetter = Clip("Wrong Letter");
        sound.wrongAnswer = Clip("Wrong Answer");
        sound.correctAnswer = Clip("Correct Answer");
        sound.hintBomb = Clip("Hint Bomb");
        sound.CoinEarnedFromAd = Clip("Coin Earned From Ad");
        sound.LevelUp = Clip("Level Up");
        sound.finishGame = Clip("Finish Game");

        game.AddComponent<InitialPlayerPrefs>();
        game.AddComponent<BackHandler>();
        game.AddComponent<AdsManager>();

        // This is a root object of its own, apart from Game, and nothing here marks it kept.
        // Engine.LoadScene destroys it at the next scene load, while Game survives if its
        // components called DontDestroyOnLoad.
        new GameObject("Splash").AddComponent<SplashSceneController>();
    }

    /// <summary>
    /// Loading Main still destroys the unkept root objects and sets Engine.activeScene to Main,
    /// which is what Program.Boot waits for.
    /// </summary>
    static void BuildMain()
    {
        // The main menu's scripts are not part of this code.
    }

    static void BuildShop()
    {
        GameObject canvas = new GameObject("Canvas");

        GameObject controller = AddChild(canvas, "Shop Scene Controller");
        // FindGameObjectWithTag matches tags, not names, so the tag is what lets the scripts find
        // this object. With duplicates, the earliest created object wins.
        controller.tag = "Shop Scene Controller";
        ShopSceneController shop = controller.AddComponent<ShopSceneController>();
        // The texts are children of the canvas, a root object, so loading another scene destroys
        // them together with it.
        shop.titleText = AddText(canvas, "Title");
        shop.hintsPackText = AddText(canvas, "Coins Pack");
        shop.freeHintsText = AddText(canvas, "Free Coins");
        shop.hintPack1Text = AddText(canvas, "Pack 1");
        shop.hintPack1Cost = AddText(canvas, "Pack 1 Price");
        shop.hintPack2Text = AddText(canvas, "Pack 2");
        shop.hintPack2Cost = AddText(canvas, "Pack 2 Price");
        shop.hintPack3Text = AddText(canvas, "Pack 3");
        shop.hintPack3Cost = AddText(canvas, "Pack 3 Price");
        shop.hintPack4Text = AddText(canvas, "Pack 4");
        shop.hintPack4Cost = AddText(canvas, "Pack 4 Price");
        shop.watchVideoText = AddText(canvas, "Watch Video");

        GameObject topBar = AddChild(canvas, "Top Bar Icon");
        topBar.tag = "Top Bar Icon";
        topBar.AddComponent<TopBarIcon>().hintNumber = AddText(topBar, "Coins");

        // This is a separate root object, so it is destroyed at the next scene load unless
        // something marks it kept.
        GameObject iap = new GameObject("IAPManager");
        iap.tag = "IAPManager";
        iap.AddComponent<IAPManager>();
    }

    //------------------------------------------
    // PREFABS
    //------------------------------------------

    static GameObject BuildPurchaseMessageBox()
    {
        // Each Instantiate calls this builder again, so every box is a fresh object that
        // MessageBox.Open can destroy without touching the others.
        GameObject box = new GameObject("Purchase Message Box");
        box.AddComponent<MessageBox>().messageText = AddText(box, "Message");
        return box;
    }

    static GameObject BuildDialogBox()
    {
        GameObject dialog = new GameObject("DialogBox");
        dialog.tag = "DialogBox";
        dialog.AddComponent<PromptDialogBox>().descriptionText = AddText(dialog, "Description");
        return dialog;
    }

    //------------------------------------------
    // PRIVATE FUNCTIONS
    //------------------------------------------

    static GameObject AddChild(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // Only the parent link is stored. Engine.Destroy follows it to destroy children with their
        // parent, and Engine.LoadScene uses it to tell root objects apart. worldPositionStays has
        // no effect.
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    static Text AddText(GameObject parent, string name)
    {
        return AddChild(parent, name).AddComponent<Text>();
    }

    static AudioClip Clip(string name)
    {
        // The clip carries only a name, which the AudioSource methods print in their log lines.
        AudioClip clip = new AudioClip();
        clip.name = name;
        return clip;
    }
}
