// The engine's part, which Unity and the game's scene would do: builds the scene's objects with each
// script on its object and every public reference set as the Inspector would, binds each button to its
// handler, runs the frames, turns typed commands into taps and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds one loaded scene. The constructor builds and wires every object and then runs one frame,
/// after which Run and Screen may be called in any order. Time moves only in whole frames of
/// FrameSeconds: a tap runs one frame, and wait and hold run as many as the seconds round to.
/// </summary>
public class Scene
{
    /// <summary>
    /// Each simulated frame lasts 0.05 s, so "wait 1" runs 20 frames and "hold 0.5" keeps the
    /// delete key down across 10.
    /// </summary>
    const float FrameSeconds = 0.05f;

    public readonly GameManager game;
    public readonly UI_Manager ui;

    readonly EventSystem ev;
    readonly List<GameObject> roots = new List<GameObject>();
    /// <summary>
    /// Tap takes the first entry whose object has that name and is active in the hierarchy. Names
    /// such as "Back", which appear in both level holders, therefore resolve by which holder is
    /// showing. Screen lists buttons from here in the order they were made.
    /// </summary>
    readonly List<(GameObject button, Action handler)> buttons = new List<(GameObject, Action)>();
    /// <summary>
    /// The 26 letter keys, in order. Type finds a key by the text of its child 1, and Screen prints
    /// their labels on one "keys" line instead of as separate texts.
    /// </summary>
    readonly List<GameObject> keys = new List<GameObject>();
    /// <summary>
    /// Maps each level's star image to that level's character, so Screen can print it as "A 0.5".
    /// </summary>
    readonly Dictionary<Image, string> stars = new Dictionary<Image, string>();
    /// <summary>
    /// While the overlay is active in the hierarchy, Tap refuses any button whose parent is the
    /// keyboard, and Hold refuses the delete key.
    /// </summary>
    readonly GameObject keyboard, overlay;

    public Scene()
    {
        PlayerLoop.Reset();
        // Cleared here with the loop, so this static does not keep a manager from an earlier
        // Scene.
        LeaderBoard_Manager.instance = null;

        // In the stub engine, adding a script to an active object runs its Awake at once. Awake
        // therefore sees none of the references assigned at the end of this constructor, while
        // Start, which runs in the frame at its end, sees them all.
        GameObject managers = Make("managers", null);
        managers.AddComponent<PlayerSaveData>();
        ev = managers.AddComponent<EventSystem>();
        game = Make("GameManager", managers).AddComponent<GameManager>();
        ui = Make("UI_Manager", managers).AddComponent<UI_Manager>();
        AudioManager audio = Make("AudioManager", managers).AddComponent<AudioManager>();
        audio.audiosource = audio.gameObject.AddComponent<AudioSource>();
        audio.popClip = new AudioClip { name = "pop" };
        audio.powerUpClip = new AudioClip { name = "power-up" };
        audio.correctClip = new AudioClip { name = "correct" };
        audio.wrongClip = new AudioClip { name = "wrong" };
        audio.levelCompleteClip = new AudioClip { name = "level complete" };
        Ad_Manager ads = Make("Ad_Manager", managers).AddComponent<Ad_Manager>();
        LeaderBoard_Manager leaderboards = Make("LeaderBoard_Manager", managers).AddComponent<LeaderBoard_Manager>();
        TextToSpeech speech = Make("TextToSpeech", managers).AddComponent<TextToSpeech>();
        speech.audSource = speech.gameObject.AddComponent<AudioSource>();
        // Made inactive, so the script added next neither wakes nor updates until something
        // activates this object.
        ui.wjgameManager = Make("wjgameManager", managers, false);
        wordJourneyGameManager journey = ui.wjgameManager.AddComponent<wordJourneyGameManager>();
        ui.alphaGameManager = Make("alphaGameManager", managers, false);
        alphabetsManager alphabets = ui.alphaGameManager.AddComponent<alphabetsManager>();

        // Main menu: child 1 the settings bar, child 2 the mode buttons.
        ui.mainMenu = Make("mainMenu", null);
        // Labels start with empty text, and Screen skips empty texts, so the counts show only once
        // a script writes them.
        GameObject counts = Make("powerUpCounts", ui.mainMenu);
        ui.t_numQwertyPower = Label("qwertyPowers", counts);
        ui.t_numTimerPower = Label("timerPowers", counts);
        GameObject bar = Make("settingsBar", ui.mainMenu);
        // The returned image sits on the button. The button's holder, "soundSetting" for "Sound",
        // has the button as child 0 and the "SOUND OFF" label as child 1.
        ui.i_sound = Toggle("Sound", bar, ui.f_noSoundButtonClicked);
        ui.i_vibrate = Toggle("Vibrate", bar, ui.f_vibrateButtonClicked);
        Button("WatchAd", bar, ui.f_watchAdButtonClicked);
        Button("RateUs", bar, ui.f_rateUsButtonClicked);
        Button("LeaderboardPanel", bar, ui.f_leaderboardButtonClicked);
        // Inactive panels hide their buttons from Tap and from Screen's button list until they are
        // shown.
        ui.rewardPanel = Make("rewardPanel", bar, false);
        Label("offer", ui.rewardPanel, "WATCH AN AD FOR 5 OF EACH POWER-UP?");
        Button("AdYes", ui.rewardPanel, ads.showRewardedAd);
        Button("AdNo", ui.rewardPanel, ui.f_adNoButtonClicked);
        ui.leaderBoardPanel = Make("leaderBoardPanel", bar, false);
        Button("PlayGames", ui.leaderBoardPanel, leaderboards.f_playGameServicesButtonClicked);
        Button("Leaderboards", ui.leaderBoardPanel, leaderboards.f_openLeaderBoards);
        Button("Achievements", ui.leaderBoardPanel, leaderboards.f_openAchievementBoards);
        ui.gameButtonHolder = Make("gameButtonHolder", ui.mainMenu);
        Button("Typing", ui.gameButtonHolder, ui.f_openTypingGame);
        Button("Mirror", ui.gameButtonHolder, ui.f_reverseWordGame);
        Button("Spell", ui.gameButtonHolder, ui.f_openSpellGame);
        Button("AZ", ui.gameButtonHolder, ui.f_alphabetGameButtonClicked);
        Button("WordJourney", ui.gameButtonHolder, ui.f_wordJourneyButtonClicked);
        ui.wordJourneylevelHolder = Make("wordJourneylevelHolder", ui.mainMenu, false);
        // All nine level buttons share one handler. Tap selects the tapped button in the
        // EventSystem before calling the handler, and that selection is the only thing that tells
        // them apart.
        for (int i = 1; i <= 9; i++)
        {
            Button("Level" + i, ui.wordJourneylevelHolder, ui.f_levelButtonClicked);
        }
        Button("Back", ui.wordJourneylevelHolder, ui.f_backToMainMenuCliked);
        ui.alphaLevelHolder = Make("alphaLevelHolder", ui.mainMenu, false);
        Button("NextGroup", ui.alphaLevelHolder, ui.f_nextAlphabetGroupButtonClicked);
        Button("Back", ui.alphaLevelHolder, ui.f_backToMainMenuCliked);
        ui.alphabetsGroupAI = Make("alphabetsGroupAI", ui.alphaLevelHolder);
        ui.alphabetsGroupJR = Make("alphabetsGroupJR", ui.alphaLevelHolder, false);
        ui.alphabetsGroupSZ = Make("alphabetsGroupSZ", ui.alphaLevelHolder, false);
        // 27 characters: A to Z, then a lowercase z, which makes "Levelz" a name distinct from
        // "LevelZ" because Tap compares names case-sensitively. Index 0 to 8 goes to group AI, 9
        // to 17 to JR, and 18 to 26 to SZ. For example, 'J' at index 9 lands in JR and 'z' at
        // index 26 in SZ.
        string levels = "ABCDEFGHIJKLMNOPQRSTUVWXYZz";
        for (int i = 0; i < levels.Length; i++)
        {
            GameObject level = Button("Level" + levels[i], i < 9 ? ui.alphabetsGroupAI : i < 18 ? ui.alphabetsGroupJR : ui.alphabetsGroupSZ, ui.f_alphaLevelButtonClicked);
            // levelstars must have room for 27 images. Each star is a child of its level button,
            // so it shows only while that button's group is showing.
            ui.levelstars[i] = Make("star", level).AddComponent<Image>();
            stars[ui.levelstars[i]] = levels[i].ToString();
        }

        // The mode panels.
        ui.typingGame = Make("typingGame", null, false);
        ui.reverseGame = Make("reverseGame", null, false);
        ui.spellGame = Make("spellGame", null, false);
        Button("Speak", ui.spellGame, speech.f_speak);

        // In-game objects: the keyboard first, child 13 a panel that Home and Restart close.
        ui.UIObjects = Make("UIObjects", null, false);
        keyboard = Make("keyboardPanel", ui.UIObjects);
        ui.keyboardPanel = keyboard.transform;
        ui.i_keyboardBG = keyboard.AddComponent<Image>();
        for (int i = 1; i <= 26; i++)
        {
            // The icon is made before the label so that the label is child 1, which Type reads.
            GameObject key = Button("Key" + i, keyboard, game.f_getInputKeyValue);
            Make("keyIcon", key);
            Label("key", key);
            keys.Add(key);
        }
        Button("Delete", keyboard, game.f_cancelKeyPressed);
        // The overlay starts active, so letter keys and Delete are refused until a script hides
        // it.
        overlay = ui.b_keyboardOverlay = Make("keyboardOverlay", ui.UIObjects);
        ui.i_wordBG = Make("wordBG", ui.UIObjects, false).AddComponent<Image>();
        game.t_wordText = Label("word", ui.i_wordBG.gameObject);
        // Every GameObject gets a RectTransform when it is constructed, so this is the word
        // label's own transform.
        game.wordTransform = game.t_wordText.GetComponent<RectTransform>();
        ui.i_userWordBG = Make("userWordBG", ui.UIObjects, false).AddComponent<Image>();
        game.t_userText = Label("typed", ui.i_userWordBG.gameObject);
        ui.i_timer = Make("timerPanel", ui.UIObjects, false).AddComponent<Image>();
        ui.i_timerIcon = Make("timerIcon", ui.i_timer.gameObject).AddComponent<Image>();
        game.t_showTimer = Label("timer", ui.i_timer.gameObject);
        // Hidden on its own, so activating the timer panel does not by itself show the timer text.
        game.t_showTimer.gameObject.SetActive(false);
        ui.i_score = Make("scorePanel", ui.UIObjects).AddComponent<Image>();
        game.t_gameScore = Label("score", ui.i_score.gameObject);
        ui.i_playButton = Button("Play", ui.UIObjects, game.f_startGame).AddComponent<Image>();
        ui.i_playIcon = Make("playIcon", ui.i_playButton.gameObject).AddComponent<Image>();
        ui.i_pauseBG = Button("Pause", ui.UIObjects, ui.f_pauseButtonClicked, false).AddComponent<Image>();
        ui.i_restartBG = Button("Restart", ui.UIObjects, game.f_restartGame, false).AddComponent<Image>();
        ui.i_restartIcon = Make("restartIcon", ui.i_restartBG.gameObject).AddComponent<Image>();
        ui.homeButton = Button("Home", ui.UIObjects, ui.f_homeButtonClicked, false);
        ui.resumeButton = Button("Resume", ui.UIObjects, ui.f_resumeButtonClicked, false);
        ui.b_qwertyPower = Button("QwertyPower", ui.UIObjects, ui.f_qwertyKeyboard, false);
        ui.b_timerPower = Button("TimerPower", ui.UIObjects, ui.f_addTime, false);
        // This panel is child 13 of UIObjects only because thirteen children are made before it.
        // Adding or reordering any object above shifts it.
        Make("panel13", ui.UIObjects);
        game.t_levelUp = Label("levelUp", ui.UIObjects).gameObject;
        // Label has no active flag, so the label is made active and hidden right after.
        game.t_levelUp.SetActive(false);
        game.rewardIndicator1 = Make("rewardIndicator1", ui.UIObjects, false).transform;
        game.rewardIndicator2 = Make("rewardIndicator2", ui.UIObjects, false).transform;
        ui.i_playWJButton = Make("playWJ", ui.UIObjects).AddComponent<Image>();

        // The chained assignments give every script the same EventSystem, UI manager, audio
        // manager and game manager.
        game.ev = ui.ev = journey.ev = alphabets.ev = ev;
        game.uiManager = ads.uiScript = journey.uiManager = alphabets.uiManager = ui;
        game.audioManager = ui.audioManager = journey.audioManager = alphabets.audioManager = audio;
        game.adScript = ads;
        game.wjManager = ui.wjGMScript = journey;
        game.alphaManager = ui.alphaScript = alphabets;
        ui.gameManager = speech.gmScript = journey.gmManager = alphabets.gmManager = game;

        // This first frame runs Start for every live behaviour, so the screen printed right after
        // construction already shows what Start wrote.
        PlayerLoop.Frame(FrameSeconds);
    }

    /// <summary>
    /// Parentless objects go into roots, the only starting points of Screen's walk. An inactive
    /// object hides its whole subtree, since activeInHierarchy checks every parent.
    /// </summary>
    GameObject Make(string name, GameObject parent, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        if (parent == null)
        {
            roots.Add(made);
        }
        else
        {
            made.transform.SetParent(parent.transform);
        }
        return made;
    }

    Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    GameObject Button(string name, GameObject parent, Action handler, bool active = true)
    {
        GameObject button = Make(name, parent, active);
        buttons.Add((button, handler));
        return button;
    }

    /// <summary>A settings button whose parent's child 1 is its "off" marker.</summary>
    Image Toggle(string name, GameObject bar, Action handler)
    {
        // Holder names are lowercased and the label uppercased: "Vibrate" gives "vibrateSetting"
        // and "VIBRATE OFF".
        GameObject holder = Make(name.ToLowerInvariant() + "Setting", bar);
        Image icon = Button(name, holder, handler).AddComponent<Image>();
        Label(name + "Off", holder, name.ToUpperInvariant() + " OFF");
        return icon;
    }

    void Wait(float seconds)
    {
        // Seconds are rounded to the nearest whole frame: 0.12 / 0.05 = 2.4 gives 2 frames.
        // Anything under about half a frame, and any negative time, runs none.
        for (int frame = (int)Math.Round(seconds / FrameSeconds); frame > 0; frame--)
        {
            PlayerLoop.Frame(FrameSeconds);
        }
    }

    /// <summary>Taps the button of that name that is on screen, as Unity would: it is selected, then its handler runs.</summary>
    void Tap(string name)
    {
        // With no match the default tuple comes back, with a null button, which the next check
        // reports.
        var (button, handler) = buttons.FirstOrDefault(bound => bound.button.name == name && bound.button.activeInHierarchy);
        if (button == null)
        {
            Console.WriteLine(name + " is not on screen: nothing happens");
        }
        else if (button.transform.parent == keyboard.transform && overlay.activeInHierarchy)
        {
            Console.WriteLine("the keyboard is covered: " + name + " does nothing");
        }
        else
        {
            // Selecting first lets the handler read which button it came from. The frame after the
            // handler lets Update and coroutines react before the screen is printed.
            ev.SetSelectedGameObject(button);
            handler();
            PlayerLoop.Frame(FrameSeconds);
        }
    }

    /// <summary>Taps the letter keys for the word, each found by its current label.</summary>
    void Type(string word)
    {
        foreach (char letter in word.ToUpperInvariant())
        {
            // Matching is on the key's current label. For "type cat", the letters C, A and T are
            // looked up in turn, and each tap runs its own frame. A letter no key shows falls back
            // to a tap by that name, which reports it is not on screen.
            GameObject key = keys.FirstOrDefault(k => k.transform.GetChild(1).GetComponent<Text>().text == letter.ToString());
            Tap(key == null ? letter.ToString() : key.name);
        }
    }

    /// <summary>Holds the delete key down for the given seconds.</summary>
    void Hold(float seconds)
    {
        // When refused, neither the down nor the up handler runs, so the game never sees half a
        // hold.
        if (!keyboard.activeInHierarchy || overlay.activeInHierarchy)
        {
            Console.WriteLine("the delete key can't be held now");
            return;
        }
        // Down, then the frames of the wait, then up, so Update sees the key held for that long.
        game.f_cancelKeyPressedDown();
        Wait(seconds);
        game.f_cancelKeyPressedUp();
    }

    /// <summary>One command: a button's name, "type WORD", "hold S" or "wait S".</summary>
    public void Run(string command)
    {
        // At most two parts, so "type two words" passes "two words" whole. The space then matches
        // no key and is reported as not on screen.
        string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // A bare "type", "hold" or "wait" has one part and falls through to Tap, which reports no
        // such button.
        if (words[0] == "type" && words.Length == 2)
        {
            Type(words[1]);
        }
        else if ((words[0] == "hold" || words[0] == "wait") && words.Length == 2)
        {
            // The invariant culture expects a dot: "1.5" parses, while "1,5" is refused with this
            // message.
            if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Console.WriteLine(words[0] + " takes a number of seconds");
            }
            else if (words[0] == "hold")
            {
                Hold(seconds);
            }
            else
            {
                Wait(seconds);
            }
        }
        else
        {
            Tap(words[0]);
        }
    }

    /// <summary>Every visible text as "name: text", the keys' labels, the visible level stars' fill and the buttons on screen.</summary>
    public string Screen()
    {
        List<string> lines = new List<string>(), keyLabels = new List<string>(), starFills = new List<string>();
        void Show(Transform shown)
        {
            if (!shown.gameObject.activeInHierarchy)
            {
                return;
            }
            Text text = shown.GetComponent<Text>();
            Image image = shown.GetComponent<Image>();
            // Texts whose parent is a letter key go to the keys line. Empty texts are dropped
            // everywhere.
            if (text != null && text.text != string.Empty && keys.Contains(shown.parent?.gameObject))
            {
                keyLabels.Add(text.text);
            }
            else if (text != null && text.text != string.Empty)
            {
                // A green value below 0.5 marks red, so Color.red (1,0,0) prints "(red)".
                // Otherwise a red value below 0.5 marks green, as with Color.green (0,1,0). White
                // prints no mark. A negative y scale marks an upside-down text.
                lines.Add(shown.name + ": " + text.text + (text.color.g < 0.5f ? " (red)" : text.color.r < 0.5f ? " (green)" : string.Empty) + (shown.localScale.y < 0f ? " (upside down)" : string.Empty));
            }
            if (image != null && stars.ContainsKey(image))
            {
                starFills.Add(stars[image] + " " + image.fillAmount.ToString(CultureInfo.InvariantCulture));
            }
            // Children are visited depth-first in the order they were parented, so lines follow
            // the order of construction.
            for (int i = 0; i < shown.childCount; i++)
            {
                Show(shown.GetChild(i));
            }
        }
        roots.ForEach(root => Show(root.transform));
        if (keyLabels.Count > 0)
        {
            // Printed once, after the walk. For example, "keys: Q W E" followed by "(covered)"
            // while the overlay shows.
            lines.Add("keys: " + string.Join(" ", keyLabels) + (overlay.activeInHierarchy ? " (covered)" : string.Empty));
        }
        if (starFills.Count > 0)
        {
            lines.Add("stars: " + string.Join(", ", starFills));
        }
        // Letter keys are left out because their labels already appear on the keys line. Delete
        // and every other active button are listed.
        lines.Add("buttons: " + string.Join(" ", buttons.Where(bound => bound.button.activeInHierarchy && !keys.Contains(bound.button)).Select(bound => bound.button.name)));
        return string.Join(Environment.NewLine, lines) + Environment.NewLine;
    }
}
