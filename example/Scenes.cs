// Does the engine's part: builds the two scenes in code, as the Inspector wires them (questions and
// art are blank placeholders), and reads and clicks what is on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A button's On Click list, as the Inspector fills it.</summary>
public class Button : Component
{
    /// <summary>
    /// The action a click runs, set by OnClick; Scenes.Click calls it directly, with no null check.
    /// </summary>
    public Action onClick;
}

/// <summary>
/// Used by both the console program and the tests. Register supplies the scene builders. Click,
/// Type and Screen act on whatever Engine.Objects holds for the loaded scene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A letter's index is the option's position. The same index picks the Audience and Phone
    /// methods in Variant.
    /// </summary>
    private const string Letters = "ABCD";

    /// <summary>
    /// Must run before the first LoadScene, because Engine.Load looks the name up in its scene
    /// table and fails on a name that is not there. Registering again replaces the builders under
    /// the same names.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Intro", Intro);
        Engine.AddScene("MainMenu", MainMenu);
    }

    /// <summary>The right option of every variant of a step: A on steps 1, 5 and 9, B on 2, 6 and 10, and so on.</summary>
    public static string RightLetter(int step) => Letters[(step - 1) % Letters.Length].ToString();

    /// <summary>
    /// The Intro behaviour sits on IntroSound next to its own AudioSource. Both logos start
    /// inactive, so showing them is left to that behaviour.
    /// </summary>
    private static void Intro()
    {
        var intro = NewObject("IntroSound", null).AddComponent<Intro>();
        intro.kbcIntroSound = intro.gameObject.AddComponent<AudioSource>();
        intro.logo = NewObject("Logo", null, false);
        intro.KbcLogo = NewObject("SecondLogo", null, false);
    }

    /// <summary>
    /// Builds the whole game scene in one call: the menu, the game panel with twelve questions and
    /// a win screen, the lifeline and quit panels, and the score and name panels. Engine.Load calls
    /// Awake only after this returns, so every field assigned here is set before any script code
    /// runs.
    /// </summary>
    private static void MainMenu()
    {
        var manager = NewObject("GameManager", null);
        var game = manager.AddComponent<AllComponentScript>();
        // Both ad behaviours share the manager object, and that object is what InterstialAds
        // receives.
        manager.AddComponent<admob>();
        manager.AddComponent<AdmobInterstial>();
        game.InterstialAds = manager;
        // These sources are wired to no field. They are top-level and active so that
        // GameObject.Find, which returns only objects active in the hierarchy, can reach them by
        // name; the tests' Playing helper does exactly that.
        foreach (var sound in new[] { "CountDownSound", "WrongAnswerSound", "RightAnswerSound", "SuspenceSound" }) {
            NewObject(sound, null).AddComponent<AudioSource>();
        }
        game.CongratulatonSound = NewObject("CongratulationSound", null).AddComponent<AudioSource>();

        var menu = game.MainMenu = NewObject("MainMenu", null);
        NewButton("Play", menu, game.Play);
        NewButton("HighScore", menu, game.hiscoretext);
        NewButton("Reset", menu, game.ResetPlayerPreferps);
        NewButton("MoreGames", menu, game.moregames);
        NewButton("Exit", menu, game.Exit);
        // The menu's own name script: SaveName and LogName call it, and its label starts inactive
        // with empty text.
        var name = menu.AddComponent<NewBehaviourScript>();
        name.ifeld = NewObject("NameField", menu).AddComponent<InputField>();
        NewButton("SaveName", menu, name.butt);
        NewButton("LogName", menu, name.reset);
        name.newText = NewLabel("Name", menu, "", false);

        // Every game object below is a descendant of this inactive panel, so it stays hidden
        // through activeInHierarchy until the panel is activated.
        var panel = game.GameStart = NewObject("GameStart", null, false);
        game.CountDownPanel = NewObject("CountDownPanel", panel);
        game.Timing = NewLabel("Timer", game.CountDownPanel, "46");
        NewButton("ShowLevel", panel, game.ShowingLevel);
        NewButton("Quit", panel, game.QuitButton);
        var ladder = NewObject("Ladder", panel);
        game.anim = ladder.AddComponent<Animation>();
        game.Speed = -1f; // the ladder starts out of sight: the first ShowingLevel plays it forwards
        // Step objects are numbered from 1, so Showlevelimg[0] is Step1 and Showlevelimg[12] is
        // Step13.
        game.Showlevelimg = Enumerable.Range(1, 13).Select(step => NewObject("Step" + step, ladder, false)).ToArray();
        game.aduienceUsed = NewObject("AudienceUsed", panel, false);
        game.phoneoffriendused = NewObject("PhoneUsed", panel, false);
        game.fiftyfifyUsedImg = NewObject("FiftyFiftyUsed", panel, false);
        game.AddOneChange = NewObject("ChangeUsed", panel, false);

        // Indexed by step minus one, so step 12 runs TwelveQuistion. No method is listed for the
        // thirteenth slot, which holds the win screen.
        Action[] won = { game.FirstQuistion, game.SecondQuistion, game.ThirdQuistion, game.FourthQuistion,
            game.FifthQuistion, game.SixQuistion, game.SevenQuistion, game.EightQuistion, game.NineQuistion,
            game.TenQuistion, game.ElevenQuistion, game.TwelveQuistion };
        // Slots 0 to 11 hold Question1 to Question12 and slot 12 holds the win screen. Only
        // Question1 starts active, because step == 1 is true for it alone.
        game.Quistions = new GameObject[13];
        for (int step = 1; step <= 12; step++) {
            var question = game.Quistions[step - 1] = NewObject("Question" + step, panel, step == 1);
            // Steps 1 to 6 get four variants under RndQst2, and steps 7 to 12 get nine under
            // Rndadienanswer. The list and the change method are read from whichever script was
            // added.
            if (step <= 6) {
                var pick = question.AddComponent<RndQst2>();
                pick.ans = Variants(game, question, step, 4, won[step - 1], pick.changeQuistion);
            } else {
                var pick = question.AddComponent<Rndadienanswer>();
                pick.answers = Variants(game, question, step, 9, won[step - 1], pick.changeQuistion);
            }
        }
        var win = game.Quistions[12] = NewObject("WinScreen", panel, false);
        game.congratpanle = NewObject("CongratPanel", win);
        NewLabel("Won", game.congratpanle, "1 Crore won");
        NewButton("Finish", game.congratpanle, game.Congratulationpanels);

        game.SevenCongratPanel = NewObject("SevenCongratPanel", panel, false);
        NewLabel("SafeLevel", game.SevenCongratPanel, "3,20,000 won");
        NewButton("Continue", game.SevenCongratPanel, game.sevcongrats);

        game.adienceObject = NewObject("AudiencePanel", panel, false);
        game.adnsAnswer = Letters.Select(c => NewLabel("Poll" + c, game.adienceObject, "The audience picks " + c, false).gameObject).ToArray();
        NewButton("AudienceBack", game.adienceObject, game.adienceBack);

        var phone = game.phoneoffrined = NewObject("PhonePanel", panel, false);
        var friends = new[] { NewButton("Friend1", phone, game.by1), NewButton("Friend2", phone, game.by2), NewButton("Friend3", phone, game.by3) };
        // by2 animates boy[2] and by3 boy[1], so the friends are listed 1, 3, 2; animators start unticked.
        game.boy = new[] { friends[0], friends[2], friends[1] }.Select(friend => friend.AddComponent<Animator>()).ToArray();
        foreach (var animator in game.boy) {
            animator.enabled = false;
        }
        game.ring = NewLabel("Ring", phone, "Ring ring", false);
        game.pfans = Letters.Select(c => NewLabel("FriendSays" + c, phone, "My friend says " + c, false)).ToArray();
        game.PhnOfBackButton = NewButton("PhoneBack", phone, game.phonfrndBack);

        game.QuitPnl = NewObject("QuitPanel", panel, false);
        NewButton("Yes", game.QuitPnl, game.QuitButtonYes);
        NewButton("No", game.QuitPnl, game.QuitButtonNo);

        var scorePanel = NewObject("Scorepanel", null);
        NewLabel("score", scorePanel, "0");
        NewButton("Restart", scorePanel, game.Restart);
        var namePanel = NewObject("PlayerNamePanel", null);
        game.field = NewObject("PlayerNameField", namePanel).AddComponent<InputField>();
        NewButton("Submit", namePanel, game.hiscorepanel);
        game.HiscorePanel = NewObject("HiscorePanel", null, false);
        game.HighScoreInr = NewLabel("BestPrize", game.HiscorePanel, "");
        game.PlayerName = NewLabel("BestName", game.HiscorePanel, "");
        NewButton("Restart", game.HiscorePanel, game.Restart);
    }

    /// <summary>
    /// Variants are numbered from 1, and RightLetter depends only on the step, so all variants of
    /// one step share the same right letter.
    /// </summary>
    private static GameObject[] Variants(AllComponentScript game, GameObject question, int step, int count, Action won, Action change) =>
        Enumerable.Range(1, count).Select(number => Variant(game, question, step, number, won, change)).ToArray();

    /// <summary>
    /// Each variant is an inactive child of its question with its own Text, which Screen prints. It
    /// has four option children A to D, each with an Image for its colour and a ButtonScript.
    /// </summary>
    private static GameObject Variant(AllComponentScript game, GameObject question, int step, int number, Action won, Action change)
    {
        var variant = NewObject("Variant" + number, question, false);
        variant.AddComponent<Text>().text = $"Question {step}, variant {number}";
        // For step 7, RightLetter gives "C", so right is 2 and A, B and D are the wrong options.
        int right = Letters.IndexOf(RightLetter(step));
        var wrong = new List<GameObject>();
        for (int i = 0; i < Letters.Length; i++) {
            var option = NewObject(Letters[i].ToString(), variant);
            option.AddComponent<Image>();
            // script is declared inside the loop, so each lambda captures its own option's script
            // rather than the last one built.
            var script = option.AddComponent<ButtonScript>();
            // The right option runs the step's question method, then Right_Answer.
            OnClick(option, i == right ? () => { won(); script.Right_Answer(); } : script.Wrong_Answer);
            if (i != right) {
                wrong.Add(option);
            }
        }
        // The wrong list keeps letter order, so fifty-fifty gets the first two wrong options. For
        // step 7 those are A and B, leaving C and D.
        var fifty = NewObject("FiftyFifty", variant).AddComponent<fiftyfifty>();
        fifty.WrongAnswers = wrong.Take(2).ToArray();
        OnClick(fifty.gameObject, fifty.Wrongans);
        // The right index picks which per-letter method to wire. For step 7 that is adsnAnwer_C,
        // and on the next line pfC.
        NewButton("Audience", variant, new Action[] { game.adsnAnwer_A, game.adsnAnwer_B, game.adsnAnwer_C, game.adsnAnwer_D }[right]);
        NewButton("Phone", variant, new Action[] { game.pfA, game.pfB, game.pfC, game.pfD }[right]);
        // Change runs the question-level change method, so all variants of one step share it.
        NewButton("Change", variant, change);
        return variant;
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.Objects. The flag set here covers only
    /// this object: a child still counts as hidden while any ancestor is inactive.
    /// </summary>
    private static GameObject NewObject(string name, GameObject parent, bool active = true)
    {
        var obj = new GameObject(name, parent);
        obj.SetActive(active);
        return obj;
    }

    private static Text NewLabel(string name, GameObject parent, string text, bool active = true)
    {
        var label = NewObject(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// OnClick returns the same object, so a new button can be built and returned in one
    /// expression.
    /// </summary>
    private static GameObject NewButton(string name, GameObject parent, Action click) => OnClick(NewObject(name, parent), click);

    private static GameObject OnClick(GameObject obj, Action click)
    {
        obj.AddComponent<Button>().onClick = click;
        return obj;
    }

    /// <summary>Clicks the visible button of that name; false when none is on the screen.</summary>
    public static bool Click(string name)
    {
        // Searches in creation order, so the earlier of two visible objects with one name wins;
        // for example, the score panel's Restart is found before the high-score panel's. Hidden
        // objects, and objects of that name without a Button, are skipped. The handler runs at
        // once inside this call. Anything it schedules waits for later RunFrame calls.
        var button = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponent<Button>() != null);
        button?.GetComponent<Button>().onClick();
        return button != null;
    }

    /// <summary>Fills the visible input field; false when none is on the screen.</summary>
    public static bool Type(string text)
    {
        // Takes the first visible object with an InputField, in creation order, and replaces its
        // text rather than appending to it.
        var field = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<InputField>()).FirstOrDefault(f => f != null);
        if (field != null) {
            field.text = text;
        }
        return field != null;
    }

    /// <summary>
    /// One line of what a player sees: the visible objects with their texts, input fields, colours
    /// that a script set, animated friends and the ladder's speed; then the sounds playing and the ads shown.
    /// </summary>
    public static string Screen()
    {
        // Sound objects and the game manager are left out of the visible list. A playing source is
        // listed under playing whether or not its object is visible.
        var seen = Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<AudioSource>() == null && o.GetComponent<AllComponentScript>() == null);
        var playing = Engine.Objects.Where(o => o.GetComponent<AudioSource>()?.isPlaying == true).Select(o => o.name);
        return string.Join(" ", seen.Select(Describe)) + Part("playing", playing) + Part("ads", AdLog.Shown);
    }

    /// <summary>
    /// An empty list adds nothing, so a screen with no sound and no ad ends with the last visible
    /// object.
    /// </summary>
    private static string Part(string title, IEnumerable<string> items) => items.Any() ? $" | {title}: {string.Join(", ", items)}" : "";

    private static string Describe(GameObject obj)
    {
        string seen = obj.name;
        if (obj.GetComponent<Text>() is Text label) {
            seen += $" \"{label.text}\"";
        }
        if (obj.GetComponent<InputField>() is InputField field) {
            seen += $" [{field.text}]";
        }
        // White with full alpha is Image's default, so only colours a script changed are printed.
        // Red and green are checked first, then any colour with zero alpha prints as clear, and
        // anything else prints as the record's tuple.
        if (obj.GetComponent<Image>() is Image image && image.color != new Color(1, 1, 1, 1)) {
            var c = image.color;
            seen += $" ({(c == Color.red ? "red" : c == Color.green ? "green" : c.a == 0 ? "clear" : c.ToString())})";
        }
        if (obj.GetComponent<Animator>()?.enabled == true) {
            seen += " (animated)";
        }
        // Indexing "Show Level" creates that state with speed 1 if it is missing. The printed
        // speed is therefore 1 until a script sets another value.
        if (obj.GetComponent<Animation>() is Animation animation && animation.isPlaying) {
            seen += $" (speed {animation["Show Level"].speed})";
        }
        return seen;
    }
}
