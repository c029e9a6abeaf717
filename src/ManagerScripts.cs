/*
 * Runs a quiz game menu, with saved progress kept in PlayerPrefs. Awake loads the level, high
 * score, hint points and bonus flag. Start looks up panels by name, fills the quiz and hint arrays
 * through SetActiveFalse and hides them. Playgame resets the score and calls QuizOne, which picks
 * a question group and an index 0–99 and saves both under "Quiz" and "Quizz" so HintButton can
 * show the matching hint. ButtonCorrect scores the answer, may show a rewarded ad and draws the
 * next question, while ButtonWrong opens the continue panel that ContinueYes or ContinueNo
 * resolves.
 */
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine;

public class ManagerScripts : MonoBehaviour
{

    // Defining Private, Public variables here
    private GameObject quiz1;
    
    private GameObject quiz2;

    private GameObject quiz3;

    public AudioSource source;

    public AudioClip buttonsound;

    public AudioClip correct;

    public AudioClip wrong;

    private int randomlength;

    private int Hiscore;

    private int Score;

    private int RandomQuiz;

    private int ads;

    private int skipads;

    private int hintPnts;

    private int bonus;

    private int lvl;

    private int buyint;

    public Text hintText;

    public Text scoreText;

    public Text HiscoreText;

    public Text leveltext;

    private GameObject networkError;

    private GameObject adsob;

    private GameObject playgame;

    private GameObject settings;

    private GameObject credits;

    public GameObject[] QuizOne_;

    public GameObject[] QuizTwo_;

    public GameObject[] QuizThree_;

    public GameObject[] HintOne_;

    public GameObject[] HintTwo_;

    public GameObject[] HintThree_;

    private bool setting;

    private GameObject continue_;


    // Use this for initialization
    void Awake()
    {
        // Awake runs before Start, so these saved values are in place when Start writes them into
        // the text fields; a key never saved reads as 0, so a fresh install starts at level 0 with
        // no hint points and no bonus.
        lvl = PlayerPrefs.GetInt("levelup");

        Hiscore = PlayerPrefs.GetInt("hiscore");

        hintPnts = PlayerPrefs.GetInt("hintpoints");

        bonus = PlayerPrefs.GetInt("bonus");
      
    }
	
	//Defining Private, Public variables here, and text here
    void Start()
    {
        //quiz scene
        quiz1= GameObject.Find("Quiz1");

        quiz2 = GameObject.Find("Quiz2");

        quiz3 = GameObject.Find("Quiz3");

        // GameObject.Find returns only active objects, so each panel is looked up while still
        // active and only then hidden; a Find after SetActive(false) would return null.
        continue_ = GameObject.Find("Continue");

        continue_.SetActive(false);

        //Assign game object

        leveltext.text = "Level: " + lvl.ToString();

        HiscoreText.text = Hiscore.ToString();

        scoreText.text = Score.ToString();

        hintText.text = hintPnts.ToString();

        credits = GameObject.Find("Credits");

        playgame = GameObject.Find("GameMenu");

		settings = GameObject.Find("SettingsMenu");

        adsob = GameObject.Find("Adsv");

        networkError = GameObject.Find("NetworkError");

        credits.SetActive(false);

        settings.SetActive(false);

        adsob.SetActive(false);

        networkError.SetActive(false);

        //fix for quiz in scene one 
        SetActiveFalse();
    }
   
    /// <summary>
    /// Spends 10 hint points to treat a wrong answer as correct through ButtonCorrect, e.g. 12
    /// points leave 2 and the next question is drawn; with fewer than 10 the panel just closes and
    /// the current question stays on screen.
    /// </summary>
    public void ContinueYes()
    {
        if (hintPnts >= 10)
        {
            hintPnts -= 10;

            hintText.text = hintPnts.ToString();

            PlayerPrefs.SetInt("hintpoints", hintPnts);

            ButtonCorrect();

            continue_.SetActive(false);
        }
        else
        {
            continue_.SetActive(false);

            Debug.Log("llllllllllllllll");
        }
    }

    /// <summary>
    /// Ends the run by hiding questions and returning to the game menu; Score is not cleared here
    /// but by the next Playgame.
    /// </summary>
    public void ContinueNo()
    {
        QuizFalse();

        playgame.SetActive(true);

        source.PlayOneShot(wrong);

        continue_.SetActive(false);
    }

    public void Buttonsound()
    {
        source.PlayOneShot(buttonsound);
    }

    //show ads on canvas on different scene
    public void Ads()
    {
        // An ad is shown only when the device is reachable and an ad is ready; the 5 hint points
        // are added and saved as soon as Show is called.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show("rewardedVideo");
                hintPnts += 5;
                hintText.text = hintPnts.ToString();
                adsob.SetActive(false);
                PlayerPrefs.SetInt("hintpoints", hintPnts);
            }
        }
        else
        {
            networkError.SetActive(true);
        }
        
    }
    //--------
    //Buttons onclick public void
    //--------
    public void ApplicationExit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Clearing the setting flag here keeps SettingBtn in step, so its next press opens the menu
    /// instead of closing it.
    /// </summary>
    public void Resume()
    {
        Time.timeScale = 1;

        settings.SetActive(false);

		setting = false;

        credits.SetActive(false);
    }

    public void Credits()
    {
        credits.SetActive(true);

        settings.SetActive(false);
    }

	public void SettingBtn()
	{
		if (setting == false) 
		{
            // A time scale of 0 pauses time-driven updates while the settings menu is open; every
            // path that closes it sets the scale back to 1.
            Time.timeScale = 0;

            settings.SetActive(true);

			setting = true;
		}else
		{
            Time.timeScale = 1;

			settings.SetActive(false);

			setting = false;
		}
	
	}

	public void Playgame()
	{
        //level initial
        lvl = PlayerPrefs.GetInt("levelup");

        // A saved level of 0 means the game has never been played, so the player starts at level 1
        // and that is saved at once.
        if(lvl==0)
        {
            lvl++;

            leveltext.text = "Level: " + lvl.ToString();

            PlayerPrefs.SetInt("levelup",lvl);
        }

        // The bonus flag is saved after the first grant, so the starting 10 hint points are given
        // only once per install, not at each new game.
        if(bonus<= 0)
        {
            hintPnts = 10;

            hintText.text = hintPnts.ToString();

            PlayerPrefs.SetInt("hintpoints",hintPnts);
			//bonus for newly downloaded games
			bonus++;

			PlayerPrefs.SetInt("bonus",bonus);

        }
        playgame.SetActive(false);

        Score = 0;

        scoreText.text = Score.ToString();
        
        QuizOne();
    }

    public void NetWorkError()
    {
        networkError.SetActive(false);
    }

    public void ButtonWrong()
    {
        continue_.SetActive(true);
    }

    public void ButtonCorrect()
    {
        Score++;
        skipads++;
        ads++;
        

        // Using >= also rewrites the stored high score on a tie, e.g. Score 7 with Hiscore 7.
        if (Score >= Hiscore)
        {
            Hiscore = Score;

            HiscoreText.text = Hiscore.ToString();

            PlayerPrefs.SetInt("hiscore",Hiscore);
        }

        // skipads counts correct answers since the last shown ad; when it reaches 15 and an ad can
        // be shown, 5 hint points are granted and the count goes back to 0.
        if (skipads == 15)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show("rewardedVideo");
                    hintPnts += 5;
                    hintText.text = hintPnts.ToString();
                    PlayerPrefs.SetInt("hintpoints", hintPnts);
                    skipads = 0;

                }
            }
        }

        
        scoreText.text = Score.ToString();

        // The old hint and question objects are hidden before QuizOne activates a new one,
        // otherwise both would stay visible together.
        HintFalse();

        QuizFalse();

        QuizOne();

        // LevelUp runs after QuizOne, so a level gained on this answer affects the range used from
        // the next question onward.
        LevelUp();

        source.PlayOneShot(correct);

    }
    void LevelUp()
    {
        // Matches only when Score equals 1000 exactly, so each run can raise the level at most
        // once.
        if (Score == 1000)
        {
            lvl += 1;

            Debug.Log(lvl + "level up");

            PlayerPrefs.SetInt("levelup",lvl);

            leveltext.text = "Level: " + lvl.ToString();
        }
    }
    //-----
    // metho for random trivia questiion that are too many adding required trivia after level up
    void TriviaLength()
    {
        //--level initails----
        lvl = PlayerPrefs.GetInt("levelup");

        // Level 1 gives a range of 1, so only group one is used; level 2 and above give 2, so
        // groups one and two are used.
        if (lvl == 1)
        {
            randomlength = 1;

            PlayerPrefs.SetInt("randomlength", randomlength);

            Debug.Log("randolength" + randomlength);
        }
        else if (lvl == 2)
        {
            randomlength = 2;

            PlayerPrefs.SetInt("randomlength", randomlength);

            Debug.Log("randolength" + randomlength);
        }
        else
        {
            randomlength = 2;

            PlayerPrefs.SetInt("randomlength", randomlength);
        }
    }

    private void QuizOne()
    {
        //random length one call
        TriviaLength();
        //random length two call
        randomlength = PlayerPrefs.GetInt("randomlength");
        
        // Random.Range with ints excludes the upper bound, so a range of 2 yields 0 or 1 and a
        // range of 1 always yields 0.
        RandomQuiz = UnityEngine.Random.Range(0, randomlength);

         Debug.Log(RandomQuiz + "random");

        if (RandomQuiz == 0)
        {
            quiz1.SetActive(true);

            quiz2.SetActive(false);
           

            // The index is 0–99, so each quiz array needs at least 100 entries.
            int i = UnityEngine.Random.Range(0, 100);

            QuizOne_[i].SetActive(true);

            Debug.Log(i);

            // "Quizz" holds the question index and "Quiz" the group; HintButton reads both back to
            // pick the hint for this question.
            PlayerPrefs.SetInt("Quizz", i);
        }
        else if (RandomQuiz == 1)
        {
            quiz2.SetActive(true);

            quiz1.SetActive(false);
           
            int i = UnityEngine.Random.Range(0, 100);

            QuizTwo_[i].SetActive(true);

            Debug.Log(i);

            PlayerPrefs.SetInt("Quizz", i);
        }
        else if (RandomQuiz == 2)
        {
            quiz2.SetActive(false);

            quiz1.SetActive(false);
            quiz3.SetActive(true);

            int i = UnityEngine.Random.Range(0, 100);

            QuizThree_[i].SetActive(true);

            Debug.Log(i);

            PlayerPrefs.SetInt("Quizz", i);
        }

        PlayerPrefs.SetInt("Quiz", RandomQuiz);
    }

    private void QuizFalse()
    {
        // The fixed 0–99 bound requires both arrays to hold at least 100 entries.
        for (int i = 0; i <= 99; i++)
        {
            QuizOne_[i].SetActive(false);
            QuizTwo_[i].SetActive(false);
        }
    }

    private void HintFalse()
    {
        for (int i = 0; i <= 99; i++)
        {
            HintOne_[i].SetActive(false);
        }

        for (int i = 0; i <= 99; i++)
        {
            HintTwo_[i].SetActive(false);
        }
    }

    /// <summary>
    /// Fills the arrays by scene name with group offsets 0, 100 and 200, e.g. "Quiz (137)" becomes
    /// QuizTwo_[37] and "Hint (137)" becomes HintTwo_[37], so a question and its hint share one
    /// index; each object must be active when found and is hidden straight after.
    /// </summary>
    private void SetActiveFalse()
    {
        for (int i = 0; i <= QuizOne_.Length-1; i++)
        {
            QuizOne_[i] = GameObject.Find("Quiz (" + i + ")");

            QuizOne_[i].SetActive(false);
        }

        for (int i = 0; i <= QuizTwo_.Length - 1; i++)
        {
            QuizTwo_[i] = GameObject.Find("Quiz (" + (100 + i) + ")");

            QuizTwo_[i].SetActive(false);
        }

        for (int i = 0; i <= QuizThree_.Length - 1; i++)
        {
            QuizThree_[i] = GameObject.Find("Quiz (" + (200 + i) + ")");

            QuizThree_[i].SetActive(false);
        }

        for (int i = 0; i <= HintOne_.Length - 1; i++)
        {
            HintOne_[i] = GameObject.Find("Hint (" + i + ")");

            HintOne_[i].SetActive(false);
        }

        for (int i = 0; i <= HintTwo_.Length - 1; i++)
        {
            HintTwo_[i] = GameObject.Find("Hint (" + (100 + i) + ")");

            HintTwo_[i].SetActive(false);
        }

        for (int i = 0; i <= HintThree_.Length - 1; i++)
        {
            HintThree_[i] = GameObject.Find("Hint (" + (200 + i) + ")");

            HintThree_[i].SetActive(false);
        }
    }

    /// <summary>
    /// A hint costs 5 points and needs at least 5, e.g. 7 points leave 2; with 4 or fewer nothing
    /// is shown or charged.
    /// </summary>
    public void HintButton()
    {
        int i = PlayerPrefs.GetInt("Quiz");

        int j = PlayerPrefs.GetInt("Quizz");

        if(hintPnts <= 4)
        {
            Debug.Log("get  more reward");
        }

        else
        {
            if (i == 0)
            {
                HintOne_[j].SetActive(true);
            }

            else if (i == 1)
            {
                HintTwo_[j].SetActive(true);
            }
            else if (i == 2)
            {
                HintThree_[j].SetActive(true);
            }

            hintPnts -= 5;

            hintText.text = hintPnts.ToString();

            PlayerPrefs.SetInt("hintpoints", hintPnts);
        }
    }
}
