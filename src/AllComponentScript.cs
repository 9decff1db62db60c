/*
 * Runs a twelve-step quiz round. Question buttons record the step reached in the static score,
 * stop the timer, and after 1.3 seconds swap to the next question object and restart a 46-second
 * countdown. Update ticks that countdown every frame and keeps the lifeline-used markers, earnings
 * text and level image in step with score. It also schedules result panels from flags that the
 * static WrongAnsers sets. Many fields are static so that ButtonScript, fiftyfifty, RndQst2 and
 * Rndadienanswer can read and set them; static fields keep their values across scene loads, so
 * Start resets the lifeline flags, panel flags and score. The best step is stored in PlayerPrefs
 * under sc and its text under his.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AllComponentScript : MonoBehaviour {
    //  Objects for all panels
    public GameObject MainMenu;
    public GameObject GameStart;

    /// <summary>
    /// Shows the remaining seconds truncated to a whole number, so 12.7 seconds left reads "12".
    /// </summary>
    public Text Timing;

    //  Object for Animation
    public Animation anim;
    public Animator animate;
    /// <summary>
    /// Set to 1 or -1 by ShowingLevel and copied to the "Show Level" clip speed every frame, so the
    /// clip plays forward or in reverse.
    /// </summary>
    public float Speed;

    //  Objects for addon's purpose
    public GameObject[] adnsAnswer;

    /// <summary>
    /// Panel holding the four audience results; it is opened by the adsnAnwer methods and closed by
    /// adienceBack.
    /// </summary>
    public GameObject adienceObject;

    /// <summary>
    /// Seconds left on the current question. Each question switch resets it to 46, so the display
    /// reads 45 after the first frame.
    /// </summary>
    private float countdown = 46.0f;

    /// <summary>
    /// Once set, it stays true for the rest of the scene, so the audience lifeline opens only once
    /// per game and Update keeps its used marker showing.
    /// </summary>
    private bool IsUseAudiencepols;

    private float startTime;
    /// <summary>
    /// Gate for the countdown. It is cleared while a lifeline, the quit panel or a question switch
    /// is in progress, and set again when play resumes.
    /// </summary>
    public static bool IsGameStart;

    public GameObject aduienceUsed;



    //  Objects for Phone of friend addon's
    public Animator[] boy;

    /// <summary>
    /// Ring indicator, shown one second (0.5 seconds for by2) after a friend is picked and hidden
    /// at five seconds.
    /// </summary>
    public Text ring;
    /// <summary>
    /// Friend answers, indexed by pf minus one in pfa.
    /// </summary>
    public Text[] pfans;
    /// <summary>
    /// Static so that ScorePanelEarning's result can be shown. It is looked up by name in Start and
    /// rewritten from inr every frame.
    /// </summary>
    public static Text PlayerScore;
    /// <summary>
    /// Phone option chosen, 1 to 4, set by pfA to pfD. While it is 0, pfa shows nothing.
    /// </summary>
    private int pf;

    //  Bool variables
    private bool IsPhoneOfFrinedUsed;

    public GameObject phoneoffrined;
    public GameObject PhnOfBackButton;
    public GameObject phoneoffriendused;
    /// <summary>
    /// True while the audience or phone panel is open. It blocks the other lifelines, including
    /// fifty-fifty in fiftyfifty, until a back button clears it.
    /// </summary>
    public static bool addonsruning;

    //  Quistion objects declaration
    public GameObject[] Quistions;

    /// <summary>
    /// The four static sounds are assigned by name in Start so that ButtonScript can play them.
    /// They hold nothing before Start runs.
    /// </summary>
    public static AudioSource CountDownSound;

    public static AudioSource WrongAnsSound;

    public static AudioSource RightAnsSound;

    /// <summary>
    /// Background sound for steps 7 and up. Throughout this class, score of 6 or less selects
    /// CountDownSound and anything higher selects SuspenceSound.
    /// </summary>
    public static AudioSource SuspenceSound;
    public AudioSource CongratulatonSound;

    public GameObject HiscorePanel;
    public InputField field;
    public Text PlayerName;
    public Text HighScoreInr;

    /// <summary>
    /// Step reached, from 0 to 12. Question buttons set it to their own step, and WrongAnsers drops
    /// it to 0, 2 or 7. It drives the earnings text, the level image and the choice of sound.
    /// </summary>
    public static int score;

    /// <summary>
    /// Set by every question button and by a wrong answer. ButtonScript allows a right-answer flash
    /// only while it is true and a wrong answer only while it is false.
    /// </summary>
    public static bool buttonClick;

    public static GameObject ScorePanel;
    public GameObject CountDownPanel;

    public GameObject[] Showlevelimg;

    private static GameObject PlayerNamePanel;

    /// <summary>
    /// Earnings text for score, produced by ScorePanelEarning and shown through PlayerScore every
    /// frame.
    /// </summary>
    public static string inr;

    public GameObject fiftyfifyUsedImg;
    private string hinr;
    /// <summary>
    /// Set by fiftyfifty when that lifeline is used; Update then shows its used image.
    /// </summary>
    public static bool Isfiftyfiftyused;

    public GameObject AddOneChange;
    /// <summary>
    /// Set by RndQst2 or Rndadienanswer on their first change, so only one change is allowed per
    /// game across both.
    /// </summary>
    public static bool isAddoneChanege;

    private Vector2 pos;

    private static int t;

    public GameObject QuitPnl;

    /// <summary>
    /// Set by the static WrongAnsers, which cannot schedule Invoke calls itself. WrongAnsShowPanel
    /// reads these flags in Update and schedules the matching panel.
    /// </summary>
    private static bool plNmPanel;

    private static bool scNmPanel;

    public GameObject SevenCongratPanel;
    public GameObject congratpanle;

    public GameObject InterstialAds;
    // Use this for initialization
    private void Start() {
        // Static fields survive a reload of the scene, so the per-game flags and score are cleared
        // here rather than only in their declarations.
        IsUseAudiencepols = false;
        IsPhoneOfFrinedUsed = false;
        Isfiftyfiftyused = false;
        isAddoneChanege = false;

        plNmPanel = false;
        scNmPanel = false;
        StartCoroutine("tr");
        // The friend animators stay off until by1, by2 or by3 enables one of them.
        boy[0].enabled = false;
        boy[1].enabled = false;

        PhnOfBackButton.gameObject.SetActive(false);

        addonsruning = false;

        // GameObject.Find only finds active objects. These objects must therefore be active when
        // the scene starts; the panels are hidden right after they are found.
        PlayerScore = GameObject.Find("score").GetComponent<Text>();
        ScorePanel = GameObject.Find("Scorepanel");
        ScorePanel.gameObject.SetActive(false);
        score = 0;

        CountDownSound = GameObject.Find("CountDownSound").GetComponent<AudioSource>();

        WrongAnsSound = GameObject.Find("WrongAnswerSound").GetComponent<AudioSource>();
        RightAnsSound = GameObject.Find("RightAnswerSound").GetComponent<AudioSource>();

        SuspenceSound = GameObject.Find("SuspenceSound").GetComponent<AudioSource>();

        PlayerNamePanel = GameObject.Find("PlayerNamePanel");
        // Hidden only after the lookup, because Find could not locate it once it is inactive.
        PlayerNamePanel.gameObject.SetActive(false);
    }

    private void Awake() {
        // Awake runs before Start, so this formats whatever score holds at that moment.
        ScorePanelEarning();
    }

    // Update is called once per frame
    private void Update() {
        // Ticks the timer first, so a timeout on this frame sets the panel flags before
        // WrongAnsShowPanel reads them at the end of the method.
        CountDownTimer();
        anim["Show Level"].speed = Speed;

        if (IsUseAudiencepols) {
            aduienceUsed.gameObject.SetActive(true);
        }

        if (IsPhoneOfFrinedUsed) {
            phoneoffriendused.gameObject.SetActive(true);
        }

        if (isAddoneChanege) {
            AddOneChange.gameObject.SetActive(true);
        }

        Debug.Log(PlayerPrefs.GetString("sc"));
        fiftyfiftyUsed();
        // Recomputes the best-step text from PlayerPrefs every frame and writes it back under his.
        hiScorePanelEarning();
        PlayerScore.text = inr;
        Showinglevel();

        WrongAnsShowPanel();
    }

    //  Play button function
    public void Play() {
        MainMenu.gameObject.SetActive(false);
        GameStart.gameObject.SetActive(true);
        IsGameStart = true;
        // The countdown sound starts with the first question; the timer starts because IsGameStart
        // is now true.
        CountDownSound.Play();
    }

    //  Show level button function
    public void ShowingLevel() {
        // Toggles the playback direction. If Speed is -1 it becomes 1; any other value, such as an
        // inspector value of 0, becomes -1.
        if (Speed == -1f) {
            Speed = 1f;
            anim.Play();
        } else {
            Speed = -1f;
            anim.Play();
        }
    }

    //  CountDown Timer Function
    private void CountDownTimer() {
        if (IsGameStart) {
            countdown -= Time.deltaTime;
            // For example, 12.7 seconds left becomes "12".
            Timing.text = string.Empty + (int)countdown;

            // A timeout on steps up to 6 counts as a wrong answer. WrongAnsers clears IsGameStart,
            // so this block runs on one frame only.
            if (countdown < 0.0f && score <= 6) {
                WrongAnsers();
                WrongAnsSound.Play();
                ScorePanelEarning();
            }
        }

        // From step 7 on, the countdown panel and sound are turned off. The time-out check above
        // requires score of 6 or less, so these steps have no time limit.
        if (score > 6) {
            CountDownPanel.gameObject.SetActive(false);
            CountDownSound.Stop();
        }
    }

    //  All Addon's Functionalities Starts from here

    //  Function for displaying Audiance answer for A option
    public void adsnAnwer_A() {
        // Opens only if the audience lifeline is unused and no other lifeline is open. It pauses
        // the timer and whichever sound the current step uses. The B, C and D versions differ only
        // in the result index.
        if (!IsUseAudiencepols && !addonsruning) {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[0].gameObject.SetActive(true);
            IsUseAudiencepols = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }
    // For Option B
    public void adsnAnwer_B() {
        // Same as adsnAnwer_A, but shows result index 1.
        if (!IsUseAudiencepols && !addonsruning) {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[1].gameObject.SetActive(true);
            IsUseAudiencepols = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    //  For Option C
    public void adsnAnwer_C() {
        // Same as adsnAnwer_A, but shows result index 2.
        if (!IsUseAudiencepols && !addonsruning) {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[2].gameObject.SetActive(true);
            IsUseAudiencepols = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    //  For Option D
    public void adsnAnwer_D() {
        // Same as adsnAnwer_A, but shows result index 3.
        if (!IsUseAudiencepols && !addonsruning) {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[3].gameObject.SetActive(true);
            IsUseAudiencepols = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    //  Back Button function for all options
    public void adienceBack() {
        // Hides all four results because any one of them may be showing. It then resumes the timer
        // and sound. IsUseAudiencepols stays true, so the panel cannot reopen.
        adnsAnswer[0].gameObject.SetActive(false);
        adnsAnswer[1].gameObject.SetActive(false);
        adnsAnswer[2].gameObject.SetActive(false);
        adnsAnswer[3].gameObject.SetActive(false);
        adienceObject.gameObject.SetActive(false);
        addonsruning = false;
        IsGameStart = true;
        if (score <= 6) {
            CountDownSound.Play();
        } else {
            SuspenceSound.Play();
        }
    }

    //  To Phone of frined panel function
    public void phonfrndBack() {
        // Closes the phone panel and resumes the timer and sound. The phone lifeline stays marked
        // as used.
        phoneoffrined.gameObject.SetActive(false);
        addonsruning = false;
        IsGameStart = true;
        if (score <= 6) {
            CountDownSound.Play();
        } else {
            SuspenceSound.Play();
        }
    }

    //  all addons functionalities end here

    //  Select options for Phone Of Friend

    //  For option A
    public void by1() {
        // Enables friend animator 0 and hides the other two, then schedules the ring at 1 second,
        // its removal at 5 seconds and the answer at 5.1 seconds. The answer shown depends on pf,
        // not on which friend was picked: after pfC, by1 still shows pfans[2].
        boy[0].enabled = true;
        boy[1].gameObject.SetActive(false);
        boy[2].gameObject.SetActive(false);
        Invoke("ringtr", 1f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }

    //  For option B
    public void by2() {
        // Uses animator 2 and rings after 0.5 seconds; the rest matches by1.
        boy[2].enabled = true;
        boy[0].gameObject.SetActive(false);
        boy[1].gameObject.SetActive(false);
        Invoke("ringtr", 0.5f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }

    //  For option C
    public void by3() {
        // Uses animator 1; the timings match by1.
        boy[1].enabled = true;
        boy[2].gameObject.SetActive(false);
        boy[0].gameObject.SetActive(false);
        Invoke("ringtr", 1f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }

    //  Option D dosen't exist in game
    //  End of select option for Phone of Friend

    //  Buttons for Phone of friend addon options
    public void pfA()//PhoneOfFriend
    {
        // Opens the phone panel once per game when no other lifeline is open. It records the
        // option in pf and pauses the timer and the current sound. pfB to pfD differ only in the
        // pf value.
        if (!IsPhoneOfFrinedUsed && !addonsruning) {
            pf = 1;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFrinedUsed = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    public void pfB() {
        // Same as pfA, with pf set to 2.
        if (!IsPhoneOfFrinedUsed && !addonsruning) {
            pf = 2;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFrinedUsed = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    public void pfC() {
        // Same as pfA, with pf set to 3.
        if (!IsPhoneOfFrinedUsed && !addonsruning) {
            pf = 3;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFrinedUsed = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    public void pfD() {
        // Same as pfA, with pf set to 4.
        if (!IsPhoneOfFrinedUsed && !addonsruning) {
            pf = 4;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFrinedUsed = true;

            addonsruning = true;

            IsGameStart = false;
            if (score <= 6) {
                CountDownSound.Pause();
            } else {
                SuspenceSound.Pause();
            }
        }
    }

    //  Posting Ring when user select any option for Phone of Friend
    //  functions for ring and debate
    //  ring will be displayed for 5 sec
    private void ringfals() {
        ring.gameObject.SetActive(false);
    }

    private void ringtr() {
        ring.gameObject.SetActive(true);
    }

    //  after debate over, there will be an answer to user from friend
    private void pfa() {
        // Maps pf 1 to 4 onto pfans[0] to pfans[3] and shows the back button. Any other pf value
        // shows nothing and leaves the panel without a back button.
        if (pf == 1) {
            pfans[0].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        } else if (pf == 2) {
            pfans[1].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        } else if (pf == 3) {
            pfans[2].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        } else if (pf == 4) {
            pfans[3].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        }
    }

    //  Quistion Option Buttons to call Quistion manes with option to wrong and right answers
    //  Button to Quistion 1
    public void FirstQuistion()
    {
        // Each question button freezes the timer, sets score to the step just won and sets
        // buttonClick so ButtonScript can flash the right answer. The next question appears after
        // 1.3 seconds. For example, ThirdQuistion sets score to 3, and third then hides
        // Quistions[2] and shows Quistions[3].
        Invoke("first", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 1;
        buttonClick = true;
    }

    //  Button to Quistion 2
    public void SecondQuistion()
    {
        Invoke("second", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 2;
        buttonClick = true;
    }

    //  Button to Quistion 3
    public void ThirdQuistion()
    {
        Invoke("third", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 3;
        buttonClick = true;
    }

    //  Button to Quistion 4
    public void FourthQuistion()
    {
        Invoke("fourth", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 4;
        buttonClick = true;
    }

    //  Button to Quistion 5
    public void FifthQuistion()
    {
        Invoke("fifth", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 5;
        buttonClick = true;
    }

    //  Button to Quistion 6
    public void SixQuistion()
    {
        Invoke("six", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 6;
        buttonClick = true;
    }

    //  Button to Quistion 7
    public void SevenQuistion()
    {
        // From step 7 the suspense sound is the one stopped. CountDownTimer stops CountDownSound
        // once score passes 6.
        Invoke("seven", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 7;
        buttonClick = true;
    }

    //  Button to Quistion 8
    public void EightQuistion()
    {
        Invoke("eight", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 8;
        buttonClick = true;
    }

    //  Button to Quistion 9
    public void NineQuistion()
    {
        Invoke("nine", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 9;
        buttonClick = true;
    }

    //  Button to Quistion 10
    public void TenQuistion()
    {
        Invoke("ten", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 10;
        buttonClick = true;
    }

    //  Button to Quistion 11
    public void ElevenQuistion()
    {
        Invoke("eleven", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 11;
        buttonClick = true;
    }

    //  Button to Quistion 12
    public void TwelveQuistion()
    {
        Invoke("twelve", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 12;
        buttonClick = true;
    }

    //  Changing Quistions Function Starts
    //  To Quistion 1
    private void first()
    {
        // Each switch hides question n-1, shows question n, restarts the step's sound and resets
        // the timer to 46 seconds.
        Quistions[0].gameObject.SetActive(false);
        Quistions[1].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 2
    private void second()
    {
        Quistions[1].gameObject.SetActive(false);
        Quistions[2].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 3
    private void third()
    {
        Quistions[2].gameObject.SetActive(false);
        Quistions[3].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 4
    private void fourth()
    {
        Quistions[3].gameObject.SetActive(false);
        Quistions[4].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 5
    private void fifth()
    {
        Quistions[4].gameObject.SetActive(false);
        Quistions[5].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 6
    private void six()
    {
        Quistions[5].gameObject.SetActive(false);
        Quistions[6].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 7
    private void seven()
    {
        Quistions[6].gameObject.SetActive(false);
        Quistions[7].gameObject.SetActive(true);
        SuspenceSound.Play();
        // Reaching step 7 also shows the step-7 congratulation panel, which sevcongrats closes.
        SevenCongratPanel.gameObject.SetActive(true);
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 8
    private void eight()
    {
        Quistions[7].gameObject.SetActive(false);
        Quistions[8].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 9
    private void nine()
    {
        Quistions[8].gameObject.SetActive(false);
        Quistions[9].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 10
    private void ten()
    {
        Quistions[9].gameObject.SetActive(false);
        Quistions[10].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 11
    private void eleven()
    {
        Quistions[10].gameObject.SetActive(false);
        Quistions[11].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  To Quistion 12
    private void twelve()
    {
        Quistions[11].gameObject.SetActive(false);
        // The last switch needs Quistions to hold 13 objects; indices 0 to 12 are used across
        // these methods.
        Quistions[12].gameObject.SetActive(true);
        CongratulatonSound.Play();
        countdown = 46f;
        IsGameStart = true;
    }

    //  End of Changing Quistions Function
    //  Quit Button Function
    public void QuitButtonYes() {
        // If score beats the stored best, the new best is saved and the name panel opens.
        // Otherwise the score panel and an interstitial ad are shown. For example, a best of 2 and
        // a score of 5 stores 5.
        PlayerScore.text = inr;
        IsGameStart = false;
        if (score > PlayerPrefs.GetInt("sc")) {
            PlayerPrefs.SetInt("sc", score);
            PlayerNamePanel.gameObject.SetActive(true);
            PlayerNamePanel.gameObject.SetActive(true);
        } else {
            ScorePanel.gameObject.SetActive(true);
            InterstialAds.GetComponent<AdmobInterstial>().ShowAds();
        }

        QuitPnl.gameObject.SetActive(false);
    }

    public void QuitButtonNo() {
        // Closes the quit prompt and resumes the timer and the sound for the current step.
        QuitPnl.gameObject.SetActive(false);
        IsGameStart = true;
        if (score <= 6) {
            CountDownSound.Play();
        } else {
            SuspenceSound.Play();
        }
    }

    public void QuitButton() {
        // Opens the quit prompt and pauses play, choosing the sound by step as elsewhere.
        QuitPnl.gameObject.SetActive(true);
        IsGameStart = false;

        if (score <= 6) {
            CountDownSound.Pause();
        } else {
            SuspenceSound.Pause();
        }
    }

    //  End of Quit Function
    //  Wrong answer function
    public static void WrongAnsers() {
        // Drops score to the last safe step: 0 or 1 becomes 0, 2 to 6 becomes 2, and 7 or more
        // becomes 7. For example, a wrong answer at step 9 leaves 7. The method is static for
        // ButtonScript, so it sets panel flags instead of scheduling the panels.
        IsGameStart = false;
        if (score <= 1) //Rs.0
        {
            score = 0;
            // A result of 0 never beats a stored best, so only the score panel is flagged.
            scNmPanel = true;
        } else if (score >= 2 && score <= 6) //Rs.10000
          {
            score = 2;
            if (score > PlayerPrefs.GetInt("sc")) {
                PlayerPrefs.SetInt("sc", score);
                plNmPanel = true;
            } else {
                scNmPanel = true;
            }
        } else if (score >= 7) //Rs. 320000
          {
            score = 7;
            if (score > PlayerPrefs.GetInt("sc")) {
                PlayerPrefs.SetInt("sc", score);
                plNmPanel = true;
            } else {
                scNmPanel = true;
            }
        }
    }

    //  End of Wrong answer function

    //  Panel's Buttons for all panels
    public void Restart() {
        // Reloads the menu scene; the static fields keep their values until Start resets them.
        SceneManager.LoadScene("MainMenu");
    }

    //  High Score Panel functions
    public void hiscorepanel() {
        // Saves the typed name under plname and shows it together with the best-step text stored
        // under his.
        PlayerNamePanel.gameObject.SetActive(false);
        HiscorePanel.gameObject.SetActive(true);
        HighScoreInr.text = PlayerPrefs.GetString("his");
        PlayerPrefs.SetString("plname", field.text);
        PlayerName.text = PlayerPrefs.GetString("plname");
    }

    public void hiscoretext()
    {
        HighScoreInr.text = PlayerPrefs.GetString("his");
        HiscorePanel.gameObject.SetActive(true);
        PlayerName.text = PlayerPrefs.GetString("plname");
    }

    /// <summary>
    /// Maps steps 0 to 12 onto earnings text. Any other value leaves inr unchanged.
    /// </summary>
    public static void ScorePanelEarning()
    {
        if (score == 0) {
            inr = "0";
        } else if (score == 1) {
            inr = "5,000";
        } else if (score == 2) {
            inr = "10,000";
        } else if (score == 3) {
            inr = "20,000";
        } else if (score == 4) {
            inr = "40,000";
        } else if (score == 5) {
            inr = "80,000";
        } else if (score == 6) {
            inr = "1,60,000";
        } else if (score == 7) {
            inr = "3,20,000";
        } else if (score == 8) {
            inr = "6,40,000";
        } else if (score == 9) {
            inr = "12,50,000";
        } else if (score == 10) {
            inr = "25,00,000";
        } else if (score == 11) {
            inr = "50,00,000";
        } else if (score == 12) {
            inr = "1 Crore";
        }
    }

    private void hiScorePanelEarning() {
        // Same table as ScorePanelEarning, applied to the stored best step. Values below 1 give
        // "0", and the result is saved under his for the high score panel.
        if (PlayerPrefs.GetInt("sc") < 1) {
            hinr = "0";
        } else if (PlayerPrefs.GetInt("sc") == 1) {
            hinr = "5,000";
        } else if (PlayerPrefs.GetInt("sc") == 2) {
            hinr = "10,000";
        } else if (PlayerPrefs.GetInt("sc") == 3) {
            hinr = "20,000";
        } else if (PlayerPrefs.GetInt("sc") == 4) {
            hinr = "40,000";
        } else if (PlayerPrefs.GetInt("sc") == 5) {
            hinr = "80,000";
        } else if (PlayerPrefs.GetInt("sc") == 6) {
            hinr = "1,60,000";
        } else if (PlayerPrefs.GetInt("sc") == 7) {
            hinr = "3,20,000";
        } else if (PlayerPrefs.GetInt("sc") == 8) {
            hinr = "6,40,000";
        } else if (PlayerPrefs.GetInt("sc") == 9) {
            hinr = "12,50,000";
        } else if (PlayerPrefs.GetInt("sc") == 10) {
            hinr = "25,00,000";
        } else if (PlayerPrefs.GetInt("sc") == 11) {
            hinr = "50,00,000";
        } else if (PlayerPrefs.GetInt("sc") == 12) {
            hinr = "1 Crore";
        }

        PlayerPrefs.SetString("his", hinr);
    }

    private void Showinglevel() {
        // Hides the image for the previous step and shows image score-1, so score 4 hides [2] and
        // shows [3]. A score of 0 changes nothing.
        if (score == 1) {
            Showlevelimg[0].gameObject.SetActive(true);
        } else if (score == 2) {
            Showlevelimg[0].gameObject.SetActive(false);
            Showlevelimg[1].gameObject.SetActive(true);
        } else if (score == 3) {
            Showlevelimg[1].gameObject.SetActive(false);
            Showlevelimg[2].gameObject.SetActive(true);
        } else if (score == 4) {
            Showlevelimg[2].gameObject.SetActive(false);
            Showlevelimg[3].gameObject.SetActive(true);
        } else if (score == 5) {
            Showlevelimg[3].gameObject.SetActive(false);
            Showlevelimg[4].gameObject.SetActive(true);
        } else if (score == 6) {
            Showlevelimg[4].gameObject.SetActive(false);
            Showlevelimg[5].gameObject.SetActive(true);
        } else if (score == 7) {
            Showlevelimg[5].gameObject.SetActive(false);
            Showlevelimg[6].gameObject.SetActive(true);
        } else if (score == 8) {
            Showlevelimg[6].gameObject.SetActive(false);
            Showlevelimg[7].gameObject.SetActive(true);
        } else if (score == 9) {
            Showlevelimg[7].gameObject.SetActive(false);
            Showlevelimg[8].gameObject.SetActive(true);
        } else if (score == 10) {
            Showlevelimg[8].gameObject.SetActive(false);
            Showlevelimg[9].gameObject.SetActive(true);
        } else if (score == 11) {
            Showlevelimg[9].gameObject.SetActive(false);
            Showlevelimg[10].gameObject.SetActive(true);
        } else if (score == 12) {
            Showlevelimg[10].gameObject.SetActive(false);
            Showlevelimg[11].gameObject.SetActive(true);
        } else if (score == 13) {
            Showlevelimg[11].gameObject.SetActive(false);
            Showlevelimg[12].gameObject.SetActive(true);
        }
    }

    public void ResetPlayerPreferps() {
        // Clears every stored key, including the best step sc, his and plname.
        PlayerPrefs.DeleteAll();
    }

    //  End of reset button

    //  Exit Button
    public void Exit()
    {
        Application.Quit();
    }

    //  seven congrates panel button
    public void sevcongrats()
    {
        SevenCongratPanel.gameObject.SetActive(false);
    }

    //  Game Over congrates panel button
    public void Congratulationpanels()
    {
        congratpanle.gameObject.SetActive(false);
        // Closing the final congratulation panel records the result through the same path as
        // quitting.
        QuitButtonYes();
    }

    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames");
    }

    //  fiftyfifty function to make it to 1 time per game
    private void fiftyfiftyUsed()
    {
        if (Isfiftyfiftyused)
        {
            fiftyfifyUsedImg.gameObject.SetActive(true);
        }
    }

    private IEnumerator tr()
    {
        // Waits until friend animators 0 and 1 report initialized, then ends without further
        // action.
        yield return new WaitUntil(() => boy[0].isInitialized);
        yield return new WaitUntil(() => boy[1].isInitialized);
    }

    //  fifty-fifty over

    //  void for panel delay
    private void showScorePanel()
    {
        ScorePanel.gameObject.SetActive(true);
        // Needs an AdmobInterstial component on InterstialAds.
        InterstialAds.GetComponent<AdmobInterstial>().ShowAds();
    }
    private void showPlayerNamePanel()
    {
        PlayerNamePanel.gameObject.SetActive(true);
    }

    private void WrongAnsShowPanel()
    {
        // Each flag is cleared as its panel is scheduled, so one wrong answer gives one delayed
        // call and one interstitial.
        if (plNmPanel)
        {
            // The delays let the wrong-answer flash play first. ButtonScript's red flash lasts
            // five steps of 0.3 seconds, which is 1.5 seconds.
            Invoke("showPlayerNamePanel", 1.3f);
            plNmPanel = false;
        }
        else if (scNmPanel)
        {
            Invoke("showScorePanel", 1.5f);
            scNmPanel = false;
        }
    }
}
