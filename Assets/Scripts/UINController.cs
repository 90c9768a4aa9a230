/*
 * In-level HUD and result flow. Update polls the static flags in GamePlayValues. On the first
 * frame one is set, it freezes time, copies the saved cash into the matching panel and swaps the
 * gameplay HUD for the pause, completed or failed panel. isMessageShown stops that from repeating
 * until a button handler clears it. On completion it advances levelNumber and raises
 * unlockedLevels. OnCameraClick requests camera views, Update sends them to the main camera, and
 * the control and music buttons set the shared flags.
 */
using UnityEngine;
using UnityEngine.UI;
public class UINController : MonoBehaviour
{
    public GameObject joy_stick;
    public GameObject gamePaused;
    public GameObject levelCompleted;
    public GameObject levelFailed;
    public GameObject gamePlay;
    public Text scoreText;
    public Text pausedScoreText, failedScoreText, completedScoreText;
    public Sprite[] musicImages;
    private int scoreValue;
    private int unLockedLevels;
    private int levelNo;
    public Text score;
    private bool isMessageShown;
    int viewIndex;
    bool view1, view2, view3, view4;

    // Use this for initialization
    void Start()
    {
        // Cached once; the completion branch in Update compares against these values.
        unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
        levelNo = PlayerPrefs.GetInt("levelNumber");
        scoreValue = PlayerPrefs.GetInt("cash");
        scoreText.text = PlayerPrefs.GetInt("cash").ToString();
        viewIndex = 0;
        AdsManager.loadChartboostIntrestitial();
        // Shows an interstitial, then starts loading another for later show calls such as
        // OnPauseClick.
        AdsManager.showAdmobIntrestitial();
        AdsManager.loadAdmobIntrestitial();

        

    }
    // Update is called once per frame
    void Update()
    {
        // Read from PlayerPrefs every frame, so cash saved by other scripts shows at once.
        score.text = PlayerPrefs.GetInt("cash").ToString();
        
        if (view1)
        {
            // SendMessageUpwards calls the named method on the camera object's components and on
            // its parents, such as view1 in SmoothFollow11.
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("view1");
            view1 = false;
            // Each applied view advances viewIndex, so taps cycle view1→view2→view3→view4→view1.
            viewIndex++;
        }

        if (view2)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("view2");
            view2 = false;
            viewIndex++;
        }

        if (view3)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("view3");
            view3 = false;
            viewIndex++;
        }

        if (view4)
        {
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("view4");
            view4 = false;
            viewIndex++;

            // The view4 branch is the only place viewIndex is reset to 0.
            if (viewIndex == 4)
            {
                viewIndex = 0;
            }
        }




        // Only one branch runs per frame and pause is checked first; once isMessageShown is true
        // none runs again until a handler resets it.
        if (GamePlayValues.isGamePaused && !isMessageShown)
        {
            isMessageShown = true;
            Time.timeScale = 0;
            scoreValue = PlayerPrefs.GetInt("cash");
            pausedScoreText.text = scoreValue.ToString();
            gamePlay.SetActive(false);
            gamePaused.SetActive(true);
            joy_stick.SetActive(false);
        }
        else if (GamePlayValues.islevelCompleted && !isMessageShown)
        {
            AdsManager.showChartboostIntrestitial();
            isMessageShown = true;
            Time.timeScale = 0;
            scoreValue = PlayerPrefs.GetInt("cash");
            completedScoreText.text = scoreValue.ToString();
            levelCompleted.SetActive(true);
            gamePlay.SetActive(false);
            joy_stick.SetActive(false);
            // levelNo is the value cached in Start, so finishing level 3 saves levelNumber 4 and
            // raises unlockedLevels to 4 if it was lower.
            PlayerPrefs.SetInt("levelNumber", (levelNo + 1));
            if ((levelNo + 1) > unLockedLevels)
            {
                PlayerPrefs.SetInt("unlockedLevels", levelNo + 1);
            }

        }
        else if (GamePlayValues.isLevelFailed && !isMessageShown)
        {
            AdsManager.showChartboostIntrestitial();
            isMessageShown = true;
            Time.timeScale = 0;
            scoreValue = PlayerPrefs.GetInt("cash");
            failedScoreText.text = scoreValue.ToString();
            levelFailed.SetActive(true);
            gamePlay.SetActive(false);
            joy_stick.SetActive(false);
        }
    }
    public void OnMenuClick()
    {

        // The flags are static and outlive the scene load, so leaving one set would show its panel
        // at once in the next scene.
        GamePlayValues.isGamePaused = false;
        GamePlayValues.isLevelFailed = false;
        GamePlayValues.islevelCompleted = false;
        isMessageShown = false;
        // timeScale is global and also carries into the next scene, so it is restored before
        // loading.
        Time.timeScale = 1;
        gamePaused.SetActive(false);
        levelFailed.SetActive(false);
        levelCompleted.SetActive(false);
        Application.LoadLevel("UIMainMenu");

    }
    public void OnRestartClick()
    {
        GamePlayValues.isGamePaused = false;
        GamePlayValues.isLevelFailed = false;
        GamePlayValues.islevelCompleted = false;
        isMessageShown = false;
        Time.timeScale = 1;
        gamePaused.SetActive(false);
        levelFailed.SetActive(false);
        levelCompleted.SetActive(false);
        gamePlay.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
    }
    public void OnResumeClick()
    {
        // Clears every result flag, not only pause, so Update shows no panel on the next frame.
        isMessageShown = false;
        Time.timeScale = 1;
        GamePlayValues.isGamePaused = false;
        GamePlayValues.isLevelFailed = false;
        GamePlayValues.islevelCompleted = false;
        gamePaused.SetActive(false);
        gamePlay.SetActive(true);
        joy_stick.SetActive(true);
    }
    public void OnButtonControlClick()
    {
        // After each of these three handlers exactly one control flag is true, and its own button
        // is made non-interactable; GameObject.Find needs active objects named Buttons, Steering
        // and Accelerometer.
        GamePlayValues.isButtonsConrtol = true;
        GamePlayValues.isSteeringConrtol = false;
        GamePlayValues.isAccelerometerConrtol = false;
        GameObject.Find("Buttons").GetComponent<Button>().interactable = false;
        GameObject.Find("Steering").GetComponent<Button>().interactable = true;
        GameObject.Find("Accelerometer").GetComponent<Button>().interactable = true;
    }
    public void OnSteeringControlClick()
    {
        GamePlayValues.isButtonsConrtol = false;
        GamePlayValues.isSteeringConrtol = true;
        GamePlayValues.isAccelerometerConrtol = false;
        GameObject.Find("Buttons").GetComponent<Button>().interactable = true;
        GameObject.Find("Steering").GetComponent<Button>().interactable = false;
        GameObject.Find("Accelerometer").GetComponent<Button>().interactable = true;
    }
    public void OnAccelerometerControlClick()
    {
        GamePlayValues.isButtonsConrtol = false;
        GamePlayValues.isSteeringConrtol = false;
        GamePlayValues.isAccelerometerConrtol = true;
        GameObject.Find("Buttons").GetComponent<Button>().interactable = true;
        GameObject.Find("Steering").GetComponent<Button>().interactable = true;
        GameObject.Find("Accelerometer").GetComponent<Button>().interactable = false;
    }
    public void OnMusicOnClick()
    {
        GamePlayValues.isMusicOn = !GamePlayValues.isMusicOn;
        // musicImages[0] shows while music is on and [1] while it is off, so the array needs two
        // entries.
        GameObject.Find("On").GetComponent<Button>().image.overrideSprite = GamePlayValues.isMusicOn ? musicImages[0] : musicImages[1];
    }
    public void OnMoreGamesClick()
    {
        Application.OpenURL("market://search?q=pub:Example Studio");
    }

    public void OnNextClick()
    {
        Time.timeScale = 1;
        GamePlayValues.isGamePaused = false;
        GamePlayValues.isLevelFailed = false;
        GamePlayValues.islevelCompleted = false;
        isMessageShown = false;

        levelNo = PlayerPrefs.GetInt("levelNumber");
        // Finishing level10 saves 11 in Update, and this branch then sends Next to level6 instead.
        if (levelNo == 11)
        {
            PlayerPrefs.SetInt("levelNumber", 6);
            levelNo = PlayerPrefs.GetInt("levelNumber");
        }
        Application.LoadLevel("level"+levelNo);
        
    }
    public void OnPauseClick()
    {
        AdsManager.showAdmobIntrestitial();
        // Only sets the flag; Update does the pausing on its next frame.
        GamePlayValues.isGamePaused = true;
        Debug.Log("g");
    }
    /// <summary>
    /// viewIndex picks which view comes next. It is applied on the next Update.
    /// </summary>
    public void OnCameraClick()
    {
        // Only one flag is raised per click, because viewIndex changes only when Update applies
        // the view.
        if (viewIndex == 0)
        {
            view1 = true;
        }

        if (viewIndex == 1)
        {
            view2 = true;
        }

        if (viewIndex == 2)
        {
            view3 = true;
        }
        if (viewIndex == 3) 
        {
            view4 = true;
        }

        Debug.Log(viewIndex);
    }
    public void OnRespawnClick()
    {

    }
    public void OnBrakeClick()
    {

    }
    public void OnRaceClick()
    {

    }
    public void OnReverseClick()
    {

    }
    public void OnLeftClick()
    {

    }
    public void OnRightClick()
    {

    }

    
}
