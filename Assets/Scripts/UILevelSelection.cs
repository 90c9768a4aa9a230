/*
 * Level select screen. On entry it starts an ad video, unlocks level buttons up to the saved
 * unlockedLevels count and asks AdsManager to preload an interstitial. Clicking a level highlights
 * it, and an unlocked level is also saved as levelNumber. Next then loads the scene named "level"
 * plus that number.
 */
using UnityEngine;
using UnityEngine.UI;
public class UILevelSelection : MonoBehaviour
{

    public GameObject levelsSelection;
    public int totalLevels;
    public bool isLevelClicked;
    public GameObject loadingScreen;


    private int unLockedLevels;
    private int levelNo;
    private int oldLevel = -1;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(AdNetwork_Unity.ShowUnityVideo());
        unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
        // A fresh install reads 0, so level 1 is saved as unlocked and the value is read again.
        if (unLockedLevels == 0)
        {
            PlayerPrefs.SetInt("unlockedLevels", 1);
        }
        unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
        // Starting at 1 leaves child 0 as it is and unlocks levels 2..unLockedLevels, up to totalLevels.
        for (int i = 1; i < unLockedLevels && i < totalLevels; i++)
        {
            levelsSelection.transform.GetChild(i).FindChild("Lock").gameObject.SetActive(false);
        }

        if (!AdsManager.isAdmobInterstitialLoaded())
        {
            AdsManager.loadAdmobIntrestitial();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void OnLevelClick(int levelNo)
    {
        // Level numbers start at 1 and children at 0, so level 3 is child 2; the highlight is
        // shown even for a locked level.
        levelsSelection.transform.GetChild(levelNo - 1).FindChild("Selected").gameObject.SetActive(true);
        // Clicking 2 then 5 clears child 1 and highlights child 4; clicking the same level again
        // leaves it highlighted.
        if ((oldLevel == -1) || (oldLevel != levelNo))
        {
            if (oldLevel > -1)
            {
                levelsSelection.transform.GetChild(oldLevel - 1).FindChild("Selected").gameObject.SetActive(false);
            }
            oldLevel = levelNo;
        }
        // A click on a locked level leaves any earlier accepted click and its saved levelNumber in
        // place.
        if (levelNo <= unLockedLevels)
        {
            isLevelClicked = true;
            PlayerPrefs.SetInt("levelNumber", levelNo);
        }
    }
    public void OnNextClick()
    {
        if (isLevelClicked)
        {
            isLevelClicked = false;
            loadingScreen.SetActive(true);
            levelNo = PlayerPrefs.GetInt("levelNumber");
            // Scene names must follow the pattern level1, level2 and so on.
            Application.LoadLevel("level" + levelNo);
        }
    }
    public void OnBackClick()
    {
        Application.LoadLevel("ItemSelectionScene");
    }

    public void OnImageClicked(int iconNo)
    {
        // iconNo values outside 1–5 do nothing.
        if (iconNo == 1)
        {
            Application.OpenURL("market://details?id=com.example.game.one");
        }
        else if (iconNo == 2)
        {
            Application.OpenURL("market://details?id=com.example.game.two");
        }
        else if (iconNo == 3)
        {
            Application.OpenURL("market://details?id=com.example.game.three");
        }
        else if (iconNo == 4)
        {
            Application.OpenURL("market://details?id=com.example.game.four");
        }
        else if(iconNo == 5)
        {
            Application.OpenURL("market://details?id=com.example.game.five");
        }
    }
}
