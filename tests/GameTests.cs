/*
 * Drives the game end to end with xUnit: each test loads the main menu afresh, clicks buttons by
 * name through Scenes.Click and advances game time in fixed 0.05 s frames. It then checks
 * visibility, label text, playing sounds, saved preferences and the ad log. Engine, AdLog,
 * PlayerPrefs and the game's static fields are shared across the process, so the constructor
 * resets them. The tests rely on running one at a time, which xUnit does within a single class.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the example's scenes and frames of game time, then
/// the rules these rest on. Each test starts at the main menu, with nothing saved.
/// </summary>
public class GameTests
{
    /// <summary>
    /// DeleteAll removes playerprefs.txt from the working folder, so the tests read and write that
    /// real file. Register must come before Load. Load performs a full scene switch, which calls
    /// OnDestroy on whatever the previous test left and clears Engine.Objects.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        AdLog.Shown.Clear();
        // A static field of the game script survives scene loads, so it has to be reset by hand.
        AllComponentScript.IsGameStart = false;
        Engine.QuitAsked = false;
        Scenes.Register();
        Load("MainMenu");
    }

    /// <summary>
    /// The zero-length frame performs the switch at its end, so the new scene gets Awake but no
    /// Start. The following 0.1 s, which is two frames, runs Start and the first Updates.
    /// </summary>
    private static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.RunFrame(0);
        Run(0.1);
    }

    /// <summary>Runs frames of 0.05 s of game time.</summary>
    private static void Run(double seconds)
    {
        // Rounds the frame count, so Run(1.4) gives 28 frames. Anything under 0.025 s rounds to
        // zero and runs no frame.
        for (int frame = 0; frame < Math.Round(seconds / 0.05); frame++) {
            Engine.RunFrame(0.05f);
        }
    }

    private static void Click(string name) => Assert.True(Scenes.Click(name), name + " is not on the screen");

    private static bool Visible(string name) => GameObject.Find(name) != null;

    /// <summary>
    /// Looks the object up by name whether or not it is visible, taking the first in creation
    /// order. It throws if there is no such object or the object has no Text.
    /// </summary>
    private static string Text(string name) => Engine.Objects.First(o => o.name == name).GetComponent<Text>().text;

    /// <summary>
    /// Uses GameObject.Find, so the sound's object must be active or the lookup returns null.
    /// </summary>
    private static bool Playing(string sound) => GameObject.Find(sound).GetComponent<AudioSource>().isPlaying;

    private static int VisibleOptions => "ABCD".Count(letter => Visible(letter.ToString()));

    /// <summary>
    /// Single also checks that exactly one variant is visible; zero or two would throw.
    /// </summary>
    private static string Variant => Engine.Objects.Single(o => o.name.StartsWith("Variant") && o.activeInHierarchy).GetComponent<Text>().text;

    /// <summary>
    /// Treats the static score plus one as the step being asked. After three right answers that is
    /// step 4, whose right letter is "D".
    /// </summary>
    private static string Right => Scenes.RightLetter(AllComponentScript.score + 1);

    /// <summary>
    /// Any wrong letter will do: A, unless A is the right one, and then B.
    /// </summary>
    private static string Wrong => Right == "A" ? "B" : "A";

    private static void StartGame()
    {
        Click("Play");
        Run(0.1);
    }

    /// <summary>
    /// 1.4 s covers the flash. The next test shows the next question appears between 1.2 s and 1.4
    /// s after the click.
    /// </summary>
    private static void AnswerRight()
    {
        Click(Right);
        Run(1.4);
    }

    /// <summary>
    /// Checks that the intro shows Logo, then SecondLogo with the sound playing by 5 s. The checks
    /// at 8.6 s and 8.9 s bracket the handover to the main menu.
    /// </summary>
    [Fact]
    public void IntroShowsTheLogosThenLoadsTheMainMenu()
    {
        Load("Intro");
        Assert.True(Visible("Logo"));
        Run(5);
        Assert.False(Visible("Logo"));
        Assert.True(Visible("SecondLogo"));
        Assert.True(Playing("IntroSound"));
        Run(3.6);
        Assert.False(Visible("Play"));
        Run(0.3);
        Assert.True(Visible("Play"));
    }

    /// <summary>
    /// The constructor has already run two frames of the menu, which start the banner. AdLog was
    /// cleared before that, so the banner is the only entry.
    /// </summary>
    [Fact]
    public void BannerIsShownAtTheBottomWhenItsObjectStarts() => Assert.Equal(new[] { "banner at Bottom" }, AdLog.Shown);

    /// <summary>
    /// No frame runs between the click and the first checks, so the panel switch and the countdown
    /// sound happen inside the click itself.
    /// </summary>
    [Fact]
    public void PlayShowsTheGameAndStartsTheCountdown()
    {
        Click("Play");
        Assert.False(Visible("MainMenu"));
        Assert.True(Visible("GameStart"));
        Assert.True(Playing("CountDownSound"));
        Run(1.5);
        Assert.Equal("44", Text("Timer"));
    }

    [Fact]
    public void RightAnswerFlashesGreenAndMovesOnAfterTheFlash()
    {
        StartGame();
        Run(3);
        Click("A");
        Assert.Equal(Color.green, GameObject.Find("A").GetComponent<Image>().color);
        Assert.True(Playing("RightAnswerSound"));
        Run(0.05);
        Assert.Equal("5,000", Text("score"));
        Run(0.4);
        Click("A"); // a second click during the flash changes nothing
        Assert.Equal(0f, GameObject.Find("A").GetComponent<Image>().color.a);
        Run(0.75);
        Assert.True(Visible("Question1"));
        Run(0.2);
        Assert.True(Visible("Question2"));
        Assert.Equal("45", Text("Timer"));
    }

    /// <summary>
    /// The right answer to step 7 opens SevenCongratPanel and stops the countdown. After Continue,
    /// 50 s pass with no score panel, which is longer than the 46 s the timer starts from. After
    /// step 12, Finish leads to the name panel and 12 is saved under sc.
    /// </summary>
    [Fact]
    public void RightAnswersClimbTheLadderToTheWinScreen()
    {
        StartGame();
        for (int step = 1; step <= 6; step++) {
            AnswerRight();
        }
        Assert.True(Playing("CountDownSound"));
        AnswerRight();
        Assert.True(Visible("SevenCongratPanel"));
        Assert.True(Playing("SuspenceSound"));
        Assert.False(Visible("CountDownPanel"));
        Assert.False(Playing("CountDownSound"));
        Click("Continue");
        Assert.False(Visible("SevenCongratPanel"));
        Run(50); // past step 6 the countdown ends nothing
        Assert.True(Visible("Question8"));
        Assert.False(Visible("Scorepanel"));
        for (int step = 8; step <= 12; step++) {
            AnswerRight();
        }
        Assert.True(Visible("WinScreen"));
        Assert.True(Playing("CongratulationSound"));
        Click("Finish");
        Assert.False(Visible("CongratPanel"));
        Assert.True(Visible("PlayerNamePanel"));
        Assert.Equal(12, PlayerPrefs.GetInt("sc"));
    }

    /// <summary>
    /// A wrong answer to step 4 shows "10,000" and saves 2 under sc. The name panel appears between
    /// 1.15 s and 1.45 s after the click.
    /// </summary>
    [Fact]
    public void WrongAnswerDropsToTheSafeStepAndAsksTheNameOfANewBest()
    {
        StartGame();
        AnswerRight();
        AnswerRight();
        AnswerRight();
        string wrong = Wrong;
        Click(wrong);
        Assert.Equal(Color.red, GameObject.Find(wrong).GetComponent<Image>().color);
        Assert.True(Playing("WrongAnswerSound"));
        Assert.False(Playing("CountDownSound"));
        Run(0.05);
        Assert.Equal("10,000", Text("score"));
        Assert.Equal(2, PlayerPrefs.GetInt("sc"));
        Run(1.1);
        Assert.False(Visible("PlayerNamePanel"));
        Run(0.3);
        Assert.True(Visible("PlayerNamePanel"));
        Assert.False(Visible("Scorepanel"));
        Assert.True(Scenes.Type("Asha"));
        Click("Submit");
        Run(1.5); // the panel is asked for once, so it stays closed
        Assert.False(Visible("PlayerNamePanel"));
    }

    /// <summary>
    /// After one right answer, 46 s with no click must count as wrong, and the score panel that
    /// follows reads "0".
    /// </summary>
    [Fact]
    public void TimeOutEndsTheGameAsAWrongAnswer()
    {
        StartGame();
        AnswerRight();
        Run(46);
        Assert.True(Playing("WrongAnswerSound"));
        Run(1.6);
        Assert.True(Visible("Scorepanel"));
        Assert.Equal("0", Text("score"));
    }

    /// <summary>
    /// After AudienceBack, a second Audience click opens nothing. The AudienceUsed marker shows
    /// once the next question comes up.
    /// </summary>
    [Fact]
    public void AudiencePollShowsTheOptionOnceAGame()
    {
        StartGame();
        Click("Audience");
        Assert.True(Visible("Poll" + Right));
        Assert.False(Playing("CountDownSound"));
        Click("AudienceBack");
        Assert.False(Visible("AudiencePanel"));
        Assert.True(Playing("CountDownSound"));
        Click("Audience");
        Assert.False(Visible("AudiencePanel"));
        AnswerRight();
        Assert.True(Visible("AudienceUsed"));
    }

    /// <summary>
    /// Per the wiring in Scenes, Friend2 runs by2, and by2 enables the animator on Friend2 itself.
    /// The ring shows between 0.4 s and 0.6 s and is gone by 5.05 s. The friend's answer appears by
    /// 5.15 s.
    /// </summary>
    [Fact]
    public void PhoneAFriendRingsAndAnswersOnceAGame()
    {
        StartGame();
        string right = Right;
        Click("Phone");
        Assert.True(Visible("PhonePanel"));
        Click("Friend2");
        Assert.True(GameObject.Find("Friend2").GetComponent<Animator>().enabled);
        Assert.False(Visible("Friend1"));
        Assert.False(Visible("Friend3"));
        Run(0.4);
        Assert.False(Visible("Ring"));
        Run(0.2);
        Assert.True(Visible("Ring"));
        Run(4.45);
        Assert.False(Visible("Ring"));
        Assert.False(Visible("PhoneBack"));
        Run(0.1);
        Assert.True(Visible("FriendSays" + right));
        Click("PhoneBack");
        Assert.False(Visible("PhonePanel"));
        Assert.True(Playing("CountDownSound"));
        Click("Phone");
        Assert.False(Visible("PhonePanel"));
        Run(0.1);
        Assert.True(Visible("PhoneUsed"));
    }

    /// <summary>
    /// Checks that exactly two options stay visible and the right one is among them. On the next
    /// question all four show again.
    /// </summary>
    [Fact]
    public void FiftyFiftyHidesTwoWrongOptionsOnceAGame()
    {
        StartGame();
        Click("FiftyFifty");
        Assert.Equal(2, VisibleOptions);
        Assert.True(Visible(Right));
        AnswerRight();
        Assert.True(Visible("FiftyFiftyUsed"));
        Click("FiftyFifty");
        Assert.Equal(4, VisibleOptions);
    }

    /// <summary>
    /// The two cases cover both variant scripts: four variants on step 1 and nine on step 7.
    /// </summary>
    [Theory]
    [InlineData(0)] // four variants
    [InlineData(6)] // nine variants
    public void ChangeQuestionSwapsTheVariantOnceAGame(int stepsWon)
    {
        StartGame();
        for (int step = 0; step < stepsWon; step++) {
            AnswerRight();
        }
        string first = Variant;
        Click("Change");
        Run(0.1);
        string second = Variant;
        Assert.NotEqual(first, second);
        Assert.True(Visible("ChangeUsed"));
        Click("Change");
        Run(0.1);
        Assert.Equal(second, Variant);
    }

    /// <summary>
    /// Scenes sets the ladder speed to -1, so the first ShowLevel plays at 1 and the second at -1.
    /// Only the step just reached stays lit.
    /// </summary>
    [Fact]
    public void ShowLevelSlidesTheLadderAndLightsTheStep()
    {
        StartGame();
        Click("ShowLevel");
        Run(0.05);
        Assert.Contains("Ladder (speed 1)", Scenes.Screen());
        Click("ShowLevel");
        Run(0.05);
        Assert.Contains("Ladder (speed -1)", Scenes.Screen());
        AnswerRight();
        Assert.True(Visible("Step1"));
        AnswerRight();
        Assert.False(Visible("Step1"));
        Assert.True(Visible("Step2"));
    }

    /// <summary>
    /// With a score of 0, Yes leads to the score panel and logs the interstitial after the banner.
    /// After one right answer, Yes leads to the name panel instead and saves 1 under sc.
    /// </summary>
    [Fact]
    public void QuitShowsTheScoreOrAsksTheNameOfANewBest()
    {
        StartGame();
        Click("Quit");
        Assert.False(Playing("CountDownSound"));
        Click("No");
        Assert.False(Visible("QuitPanel"));
        Assert.True(Playing("CountDownSound"));
        Click("Quit");
        Click("Yes");
        Assert.True(Visible("Scorepanel"));
        Assert.Equal(new[] { "banner at Bottom", "interstitial" }, AdLog.Shown);
        Click("Restart");
        Run(0.1);
        StartGame();
        AnswerRight();
        Click("Quit");
        Click("Yes");
        Assert.True(Visible("PlayerNamePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("sc"));
    }

    [Fact]
    public void HighScoreKeepsTheNameAndBestPrizeAcrossStarts()
    {
        StartGame();
        AnswerRight();
        Click("Quit");
        Click("Yes");
        Run(0.1);
        Assert.True(Scenes.Type("Asha"));
        Click("Submit");
        Assert.Equal("5,000", Text("BestPrize"));
        Assert.Equal("Asha", Text("BestName"));
        Load("MainMenu"); // as a new start: only the saved file is kept
        Click("HighScore");
        Assert.True(Visible("HiscorePanel"));
        Assert.Equal("5,000", Text("BestPrize"));
        Assert.Equal("Asha", Text("BestName"));
    }

    /// <summary>
    /// The best score is saved before Reset, so an empty panel afterwards shows that Reset cleared
    /// it.
    /// </summary>
    [Fact]
    public void ResetDeletesTheSavedBestAndName()
    {
        PlayerPrefs.SetInt("sc", 4);
        PlayerPrefs.SetString("plname", "Asha");
        Click("Reset");
        Run(0.1);
        Click("HighScore");
        Assert.Equal("0", Text("BestPrize"));
        Assert.Equal("", Text("BestName"));
    }

    /// <summary>
    /// OpenURL prints instead of opening a browser, so console output is swapped for a StringWriter
    /// only around the MoreGames click.
    /// </summary>
    [Fact]
    public void RestartReloadsExitQuitsMoreGamesPrintsTheStore()
    {
        StartGame();
        Click("Quit");
        Click("Yes");
        Click("Restart");
        Run(0.1);
        Assert.True(Visible("MainMenu"));
        Assert.False(Visible("GameStart"));
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Click("MoreGames");
        Console.SetOut(console);
        Assert.Contains("https://play.google.com/store/apps/details?id=com.example.moregames", printed.ToString());
        Click("Exit");
        Assert.True(Engine.QuitAsked);
    }

    /// <summary>
    /// NameField is created before PlayerNameField, so while the menu is visible Type fills
    /// NameField.
    /// </summary>
    [Fact]
    public void NameFieldStoresAndShowsTheName()
    {
        Assert.True(Scenes.Type("Ravi"));
        Click("SaveName");
        Assert.Equal("Ravi", Text("Name"));
        Assert.True(Visible("Name"));
        Assert.Equal("Ravi", PlayerPrefs.GetString("name"));
    }

    /// <summary>
    /// The interstitial is not logged by 1.4 s, and the score panel shows by 1.6 s. Assert.Single
    /// then checks it was logged exactly once, even two seconds later.
    /// </summary>
    [Fact]
    public void InterstitialIsShownOnceWhenTheScorePanelOpens()
    {
        StartGame();
        Click(Wrong);
        Run(1.4);
        Assert.DoesNotContain("interstitial", AdLog.Shown);
        Run(0.2);
        Assert.True(Visible("Scorepanel"));
        Run(2);
        Assert.Single(AdLog.Shown, "interstitial");
    }

    /// <summary>
    /// Run(3) with the dialog open must leave the timer at 44, the same value the Play test reads
    /// 1.5 s into the game.
    /// </summary>
    [Theory]
    [InlineData("Audience")]
    [InlineData("Phone")]
    [InlineData("Quit")]
    public void TimerIsFrozenWhileALifelineOrTheQuitDialogIsOpen(string button)
    {
        StartGame();
        Run(1);
        Click(button);
        Run(3);
        Assert.Equal("44", Text("Timer"));
    }

    /// <summary>
    /// Click asserts the button is visible, so Phone and FiftyFifty stay clickable while the poll
    /// is open but do nothing until AudienceBack.
    /// </summary>
    [Fact]
    public void LifelinesWaitWhileTheAudiencePanelIsOpen()
    {
        StartGame();
        Click("Audience");
        Click("Phone");
        Click("FiftyFifty");
        Assert.False(Visible("PhonePanel"));
        Assert.Equal(4, VisibleOptions);
        Click("AudienceBack");
        Click("FiftyFifty");
        Assert.Equal(2, VisibleOptions);
        Click("Phone");
        Assert.True(Visible("PhonePanel"));
    }
}
