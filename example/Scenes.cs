// The host's part that the Unity editor and loader would do: the six scenes of the build, made in
// code with the components, field values, tags, sizes and button bindings of the game.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes in code. Register lists MainMenu at build index 0, the four levels at 1 to 4
/// and Credits at 5, and each builder creates objects, adds components and wires them together.
/// Public fields are assigned directly, while Engine.Set reaches private ones by name and throws
/// MissingFieldException if a class lacks the field, which stops the build. Register has to run
/// before Engine.Start, which loads index 0. Engine runs a builder with Awake held back, so every
/// field set here is in place before any Awake or Start.
/// </summary>
public static class Scenes
{
    static readonly Color Weiß = new Color(1, 1, 1, 1);

    /// <summary>Registers the scenes in build order.</summary>
    public static void Register()
    {
        Engine.AddScene("MainMenu", MainMenu);
        // Level_i gets build index i, the same number that the MainMenu's Level buttons pass on;
        // all four scenes are built by the one Level method.
        for (int i = 1; i <= 4; i++) Engine.AddScene("Level_" + i, Level);
        Engine.AddScene("Credits", () => Make("CreditsText"));
    }

    /// <summary>
    /// An object made with on false stays off: its behaviours get no Awake and it takes no clicks
    /// until something activates it or its parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool on = true)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        made.SetActive(on);
        return made;
    }

    static T Add<T>(string name, GameObject parent = null, bool on = true) where T : Component, new() =>
        Make(name, parent, on).AddComponent<T>();

    /// <summary>A button whose onClick calls these, as bindings made in the editor would.</summary>
    static Button Knopf(string name, params UnityAction[] calls) => Knopf(name, null, calls);

    static Button Knopf(string name, GameObject parent, params UnityAction[] calls)
    {
        var knopf = Add<Button>(name, parent);
        foreach (var call in calls) knopf.onClick.AddListener(call);
        return knopf;
    }

    /// <summary>An object with a box collider of that size at (x, y).</summary>
    static GameObject Box(string name, float x, float y, float width, float height, bool trigger = false)
    {
        var box = Make(name);
        box.transform.position = new Vector3(x, y);
        var collider = box.AddComponent<BoxCollider2D>();
        collider.size = new Vector3(width, height);
        collider.isTrigger = trigger;
        return box;
    }

    static void MainMenu()
    {
        var audio = Make("AudioManager");
        audio.AddComponent<AudioSource>();
        var music = audio.AddComponent<AudioManager>();
        // The fields A, B and C receive the child GameObjects, not their AudioSources; the parent
        // object carries its own AudioSource as well.
        foreach (var track in new[] { "A", "B", "C" }) Engine.Set(music, track, Add<AudioSource>(track, audio).gameObject);

        var game = Add<GameManager>("GameManager");
        var scenes = Add<ScenesManager>("ScenesManager");
        // PauseMenu starts off, so IveGotAPlan and the child buttons under it stay asleep and
        // unclickable until it is shown.
        var pause = Make("PauseMenu", on: false);
        Engine.Set(game, "HeatherMason", pause);
        Engine.Set(game, "HarryMason", scenes.gameObject);
        var plan = pause.AddComponent<IveGotAPlan>();
        plan.Uncle = pause;
        Engine.Set(plan, "Arthur", Knopf("Resume", pause));
        Engine.Set(plan, "John", Knopf("OptionsButton", pause));
        Engine.Set(plan, "Charles", Knopf("MainMenuButton", pause));
        plan.Strauss = Make("Options", pause, on: false);

        Knopf("Play", scenes.LoadNewGame);

        var portal = Add<Portal>("Portal");
        portal.LoadingScreen = Make("LoadingScreen", on: false);
        portal.WheatleyRail = Add<Image>("LoadingBar", portal.LoadingScreen);
        for (int i = 1; i <= 4; i++)
        {
            // Each pass needs its own copy: the lambdas would otherwise share the one loop
            // variable, and all four buttons would pass 5, its value after the loop.
            int scene = i;
            Knopf("Level" + i, () => portal.LoadingScreen.SetActive(true), () => portal.LoadAperture(scene));
        }

        var gordon = Add<MickGordon>("MusicMenu");
        Engine.Set(gordon, "DoomSlayer", Knopf("MusicOn"));
        Engine.Set(gordon, "Blazkowicz", Knopf("MusicOff"));
        Engine.Set(gordon, "PopStarXY", Knopf("PopButton"));
        gordon.Pop = Make("Pop", on: false);
        gordon.Metal = Make("Metal");

        var pest = Add<Pest>("Settings");
        pest.Lied = Add<Toggle>("MusicToggle");
        // This is set before the listener is added, and Toggle invokes only on a change, so
        // Merchant_of_the_Void does not run during the build; the first click turns the toggle off
        // and calls it.
        pest.Lied.isOn = true;
        pest.Lied.onValueChanged.AddListener(pest.Merchant_of_the_Void);
        Engine.Set(pest, "Audio", audio);

        var snake = Add<Snake>("Panels");
        foreach (var name in new[] { "Indiana_Jones", "Nathan_Drake", "Lara_Croft", "Edward_Kennway", "Vaas_Montenegro" })
            Engine.Set(snake, name, Knopf(name));
        snake.Adventure = Make("Adventure");
        snake.Torch = Make("Torch", on: false);
        snake.Idiot = Make("Idiot");
        snake.Sam = Make("Sam", on: false);
        snake.SelfDoubt = Make("SelfDoubt", on: false);
        snake.Treassure = Make("Treassure", on: false);
        snake.Insanity = Make("Insanity");

        var udam = Add<Udam>("Udam");
        foreach (var name in new[] { "Briish", "Barbar", "Inquisitor", "Rousseau", "BeGone" }) Engine.Set(udam, name, Knopf(name));
        udam.Americana = Make("Americana", on: false);
        udam.Europe = Make("Europe");

        var fader = Add<NeverFadeAway>("Fader");
        var fenster = Add<CanvasGroup>("Fenster");
        fenster.alpha = 1;
        Engine.Set(fader, "Anzeige", fenster);
        Engine.Set(fader, "Fenster", fenster.gameObject);
        Knopf("Close", fader.Be_Gone);

        var painter = Add<Test>("Painter");
        Engine.Set(painter, "myImage", Add<Image>("Picture"));
        Engine.Set(painter, "myColor", new Color(0, 0.5f, 1, 0.2f));
        Knopf("Paint", painter.Frankfurt);

        Add<Cokecoal>("Coal");
    }

    /// <summary>The one layout of Level_1 to Level_4.</summary>
    static void Level()
    {
        // Bars 2 wide and 0.5 high sit at y 2, 0 and -2; none of them overlap, and as non-triggers
        // they raise no trigger event with each other.
        var bars = new[] { Box("Rita", 0, 2, 2, 0.5f), Box("Otis", 0, 0, 2, 0.5f), Box("Genf", 0, -2, 2, 0.5f) };
        var backdrop = Make("Backdrop");
        var marker = Add<SpriteRenderer>("Marker");
        var left = Make("ArrowLeft", on: false);
        var right = Make("ArrowRight", on: false);
        // Each selector here (the three bar Buttons, the backdrop's and the BarMover) gets the
        // same bars, both arrows and the one Marker renderer; only the colour differs.
        void Bind(WHOEMPLOYEDTHISIDIOT auswahl, Color colour)
        {
            (auswahl.Rita, auswahl.Otis, auswahl.Genf, auswahl.Thing1, auswahl.Thing2) = (bars[0], bars[1], bars[2], left, right);
            Engine.Set(auswahl, "Trender", marker);
            Engine.Set(auswahl, "myColor", colour);
        }
        foreach (var bar in bars)
        {
            bar.tag = "Balken_tag";
            bar.AddComponent<SpriteRenderer>();
            Bind(bar.AddComponent<Buttons>(), Weiß);
        }
        Bind(backdrop.AddComponent<Buttons>(), Weiß);
        var barMover = Add<Reiswaffel>("BarMover");
        Bind(barMover, new Color(0, 1, 0, 0.5f));
        Knopf("Push", barMover.Eiche);
        Knopf("Paint", barMover.Frankfurt);

        // Trigger walls stand at x -8 and 8, each 1 wide and 10 high, so they overlap nothing
        // built here until a figure moves into them.
        Box("BorderLeft", -8, 0, 1, 10, true).AddComponent<Borders>();
        Box("BorderRight", 8, 0, 1, 10, true).AddComponent<Borders>();

        // The figures start at (-4, 4) and (4, 4). The Enemy trigger at (-4, 0) is entered once
        // WeißerRiese reaches y 0.5: 0.5 * 2 = 1 < 1 + 1 and x matches, so both objects get
        // OnTriggerEnter2D once.
        var figures = new[] { Box("WeißerRiese", -4, 4, 1, 1), Box("Shadow", 4, 4, 1, 1) };
        var panel = Make("FigurePanel", on: false);
        // Both figures' Toxicity and the FigureMover, which fills the third slot, get the same two
        // figures and panel.
        var steering = new Toxicity[3];
        for (int i = 0; i < 2; i++)
        {
            figures[i].tag = "VerBar";
            figures[i].AddComponent<Rigidbody2D>().isKinematic = true;
            steering[i] = figures[i].AddComponent<Toxicity>();
        }
        figures[0].AddComponent<Touchy>();
        var figureMover = Add<BarMove>("FigureMover");
        steering[2] = figureMover;
        foreach (var toxicity in steering)
            (toxicity.WeißerRiese, toxicity.Shadow, toxicity.Trevor_Philips_Industries) = (figures[0], figures[1], panel);
        Box("Enemy", -4, 0, 1, 1, true).tag = "Enemies";
        // Cancel sits under the inactive panel, so it cannot be clicked until the panel is
        // activated.
        Knopf("Cancel", panel, figureMover.CancelCulture);
        Knopf("Check", figureMover.Tot);

        var progressBar = Make("ProgressBar");
        // Progress is -1 before Balken or any other behaviour wakes.
        progressBar.AddComponent<Animator>().SetFloat("Progress", -1);
        var balken = progressBar.AddComponent<Balken>();
        var stepKnopf = Knopf("Step");
        var step = stepKnopf.gameObject.AddComponent<BalkenXYKnopp>();
        Engine.Set(step, "objektx", balken);
        stepKnopf.onClick.AddListener(step.BlöderBalken);

        var switchBar = Make("SwitchBar");
        switchBar.transform.position = new Vector3(5, -4);
        switchBar.AddComponent<Animator>();
        var balkenSw = switchBar.AddComponent<BalkenSw>();
        Engine.Set(balkenSw, "x", 0.5f);
        Engine.Set(balkenSw, "y", 0.5f);
        var finishKnopf = Knopf("Finish");
        var finish = finishKnopf.gameObject.AddComponent<FinishKnop>();
        Engine.Set(finish, "objekt", balkenSw);
        finishKnopf.onClick.AddListener(finish.BlöderBalken);

        // Info calls the stepper's WhatDoIKnow before the finisher's.
        Knopf("Info", step.WhatDoIKnow, finish.WhatDoIKnow);
    }
}
