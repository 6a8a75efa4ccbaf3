// The game's three scenes, built in code as Unity would load them: the objects, components and
// serialized fields that the scripts look up, with blank placeholder sprites, clips and sounds.
using System;
using System.Collections.Generic;
using System.Reflection;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside EngineHost.LoadScene while its loading flag is set, and Refresh returns
/// at once during that time. So every field set here by reflection is in place before any script's
/// Awake or OnEnable, which come only after the whole scene is built.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Ants are on this layer, the one in the raycast masks.
    /// </summary>
    private const int antLayer = 8;

    /// <summary>
    /// Registering a name again replaces its builder. These three names are the only ones LoadScene
    /// can build; any other throws KeyNotFoundException there.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("MenuScreen", MenuScreen);
        EngineHost.RegisterScene("Game", Game);
        EngineHost.RegisterScene("OptionGame", OptionGame);
    }

    private static void MenuScreen()
    {
        Common();
        GameObject menu = Make("Menu");
        menu.AddComponent<MenuController>();
        menu.AddComponent<TrackingInit>();
        menu.AddComponent<AutoChangeCultureInfo>();
        GameObject background = Make("Background");
        background.AddComponent<SpriteRenderer>().sprite = new Sprite(4f, 4f);
        background.AddComponent<BackgroundMenuScript>();
        GameObject canvas = Make("Canvas");
        AddButton<StartGameController>("Play", canvas, c => c.StartGame);
        AddButton<OptionGameController>("Sandbox", canvas, c => c.OptionGame);
        AddButton<LeaderboardController>("Leaderboard", canvas, c => c.LoadHighscore);
        AddButton<ArchievementsController>("Achievements", canvas, c => c.LoadArchievements);
        // Both language buttons carry a SetLanguage; only the _Language value written on each
        // returned component tells them apart.
        AddButton<SetLanguage>("English", canvas, c => c.ApplyLanguage)._Language = "English";
        AddButton<SetLanguage>("German", canvas, c => c.ApplyLanguage)._Language = "German";
        GameObject credits = Make("CreditsPanel", canvas);
        // Set gives the Credits and CreditsBack controllers the same CreditsPanel as
        // creditsDisplay, so both act on one object.
        Set(AddButton<CreditsController>("Credits", canvas, c => c.ShowCreditsDisplay), ("creditsDisplay", credits));
        Set(AddButton<CreditsBackButtonController>("CreditsBack", credits, c => c.HideCreditsDisplay), ("creditsDisplay", credits));
        AddButton<HyperlinkController>("Website", credits, c => c.OpenURL);
        // Deactivated after its buttons are added, so CreditsBack and Website are not
        // activeInHierarchy, and Press cannot find them, until the panel is shown.
        credits.SetActive(false);
    }

    private static void Game()
    {
        Common();
        GameObject canvas = Make("Canvas");
        Text multiplier = Label("Multiplier", canvas);
        Text time = Label("Time", canvas);
        Text score = Label("Score", canvas);
        GameObject roundEnd = Make("RoundEnd", canvas);
        Text current = Label("CurrentScore", roundEnd);
        Text best = Label("BestScore", roundEnd);
        Text message = Label("BestScoreMessage", roundEnd);
        // These three go to GameController as buttonsToHide. NewGame and Leaderboard each get
        // their own NewGameController, wired to a different handler.
        Button[] buttons =
        {
            AddButton<NewGameController>("NewGame", roundEnd, c => c.NewGame).GetComponent<Button>(),
            AddButton<NewGameController>("Leaderboard", roundEnd, c => c.ShowLeaderboard).GetComponent<Button>(),
            AddButton<MenuButtonController>("Menu", roundEnd, c => c.MenuScreen).GetComponent<Button>()
        };
        // Hiding RoundEnd hides its labels and buttons with it.
        roundEnd.SetActive(false);
        Raycast<Raycasthit>(canvas, multiplier);
        GameObject controller = Make("GameController");
        controller.AddComponent<AudioSource>();
        // Each name must match a field of GameController; see Set for what a wrong name or type
        // does.
        Add<GameController>(controller, ("TimeDisplayText", time), ("ScoreDisplayText", score), ("roundEndDisplay", roundEnd),
            ("CurrentScorePoints", current), ("BestScorePoints", best), ("BestScoreText", message), ("buttonsToHide", buttons),
            ("victory", new AudioClip { name = "victory" }), ("timeout", new AudioClip { name = "timeout" }));
        // Builds the ant prefab with an Ant component and a Spawner that receives it as
        // enemyPrefab.
        Spawner<Spawner, Ant>();
        GameObject background = Make("Background");
        // The collider spans the camera's view: 10 units high and 10 times width over height wide,
        // so at 1920 by 1080 it is about 17.78 by 10.
        background.AddComponent<BoxCollider2D>().size = new Vector2(10f * Screen.width / Screen.height, 10f);
        Add<BackgroundGameScript>(background, ("backGround", new List<GameObject> { Prefab("Tiles", 2f), Prefab("Stones", 2f) }));
        Make("Achievements").AddComponent<HighscoreArchievement>();
        Make("ScoreReport").AddComponent<Leaderboard>();
    }

    private static void OptionGame()
    {
        Common();
        GameObject canvas = Make("Canvas");
        Text multiplier = Label("Multiplier", canvas);
        Add<GameControllerForOptionGame>(Make("GameController"), ("ScoreDisplayText", Label("Score", canvas)));
        Raycast<RaycasthitForOptionGame>(canvas, multiplier);
        // Ants here carry Ant2 instead of Ant; Program.Show reads either one for an ant's health.
        Spawner<SpawnerForOptionGame, Ant2>();
        Add<BackgroundLoad>(Make("Background"), ("backGround", new List<GameObject> { Prefab("Grass", 6f), Prefab("Sand", 6f) }));
        Make("Achievements").AddComponent<HighscoreArchievementForOprionGame>();
        AddButton<AddAntController>("AddAnt", canvas, c => c.AddAnt);
        AddButton<RemoveAntController>("RemoveAll", canvas, c => c.RemoveAllAnts);
        AddButton<BackButtonController>("Back", canvas, c => c.MenuScreen);
    }

    /// <summary>
    /// The camera, with a view 10 units high, and the DataController.
    /// </summary>
    private static void Common()
    {
        GameObject camera = Make("Main Camera");
        // The MainCamera tag is what makes this Camera.main. The example host compares Camera.main
        // before and after a command to tell that a scene was loaded.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
        // Every scene builds its own DataController, because LoadScene kills all objects of the
        // scene before.
        Make("DataController").AddComponent<DataController>();
    }

    /// <summary>
    /// The tap handler with its combo pop-ups, and the blood that kills leave.
    /// </summary>
    private static void Raycast<T>(GameObject canvas, Text multiplier) where T : Component
    {
        GameObject raycast = Make("Raycast");
        raycast.AddComponent<AudioSource>();
        // 1 << 8 is 256, a mask that holds only the ant layer.
        Add<T>(raycast, ("layerMask", new LayerMask { value = 1 << antLayer }), ("doubleKill", Popup("DoubleKill", "Double kill!")),
            ("tripleKill", Popup("TripleKill", "Triple kill!")), ("multiKill", Popup("MultiKill", "Multi kill!")),
            ("insaneKill", Popup("InsaneKill", "Insane kill!")), ("multiplierDisplay", multiplier), ("canvas", canvas),
            ("hitAnt", new AudioClip { name = "hit" }));
        // Both blood prefabs are tagged Blood, the tag that Program.Show counts as blood spots.
        Add<BloodBath>(Make("BloodBath"), ("bloodObjects", new List<GameObject> { Prefab("Blood", 0.6f, "Blood"), Prefab("Splash", 0.8f, "Blood") }));
    }

    /// <summary>
    /// A pop-up whose one-second animation ends by calling DestroyText.DestroyMe.
    /// </summary>
    private static GameObject Popup(string name, string text)
    {
        GameObject popup = Make(name);
        popup.AddComponent<Text>().text = text;
        var clip = new AnimationClip { length = 1f, events = new[] { new AnimationEvent { functionName = "DestroyMe", time = 1f } } };
        // The Animator gets the clip through its clip field and is then handed to FloatingText as
        // its animator.
        Add<FloatingText>(popup, ("animator", Add<Animator>(popup, ("clip", clip))));
        popup.AddComponent<DestroyText>();
        // Returned as a prefab, out of the scene: only instantiated copies of it are live.
        return EngineHost.Prefab(popup);
    }

    private static void Spawner<TSpawner, TAnt>() where TSpawner : Component where TAnt : Component
    {
        GameObject ant = Make("Ant");
        ant.tag = "Enemy";
        ant.layer = antLayer;
        // Sprite and collider are both 0.8 square, so the collider covers exactly the drawn ant.
        ant.AddComponent<SpriteRenderer>().sprite = new Sprite(0.8f, 0.8f);
        ant.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        ant.AddComponent<Animator>();
        ant.AddComponent<TAnt>();
        GameObject spawner = Make("Spawner");
        spawner.AddComponent<SpriteRenderer>();
        // The ant becomes an asset and leaves the scene; only copies of it are live objects.
        Add<TSpawner>(spawner, ("enemyPrefab", EngineHost.Prefab(ant)));
    }

    private static GameObject Prefab(string name, float size, string tag = "Untagged")
    {
        GameObject prefab = Make(name);
        // Unless a tag is given, prefabs stay Untagged, so FindGameObjectsWithTag finds none of
        // their copies.
        prefab.tag = tag;
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite(size, size);
        return EngineHost.Prefab(prefab);
    }

    private static GameObject Make(string name, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        // A null parent leaves the object at the root. False keeps the local transform as set,
        // instead of keeping the world position.
        gameObject.transform.SetParent(parent?.transform, false);
        return gameObject;
    }

    private static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// A button whose click calls a handler of the component T on the button, as the scene's
    /// inspector wires it.
    /// </summary>
    private static T AddButton<T>(string name, GameObject parent, Func<T, UnityAction> handler) where T : Component
    {
        GameObject button = Make(name, parent);
        T target = button.AddComponent<T>();
        // The listener is bound to the component added just above, so each button calls its own
        // instance.
        button.AddComponent<Button>().onClick.AddListener(handler(target));
        return target;
    }

    private static T Add<T>(GameObject gameObject, params (string name, object value)[] fields) where T : Component
    {
        return Set(gameObject.AddComponent<T>(), fields);
    }

    /// <summary>
    /// Sets serialized fields by name, as Unity loads them.
    /// </summary>
    private static T Set<T>(T component, params (string name, object value)[] fields)
    {
        foreach (var field in fields)
        {
            // GetField also finds non-public fields, but not private ones declared on a base
            // class. An unknown name gives null, and SetValue then throws NullReferenceException;
            // a value of the wrong type throws ArgumentException.
            component.GetType().GetField(field.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, field.value);
        }
        return component;
    }
}
