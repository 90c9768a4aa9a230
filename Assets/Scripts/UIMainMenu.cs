/*
 * Main menu: gives a first-time player 100 PocketMoney, loads item selection on Play, and swaps
 * the game panel for an exit confirmation on Escape or Exit, where Yes quits and No swaps back.
 */
using UnityEngine;
public class UIMainMenu : MonoBehaviour {

    public GameObject exitPanel;
    public GameObject gamePanel;
    // Use this for initialization
    void Start () {
        StartCoroutine(AdNetwork_Unity.ShowUnityVideo());
	    // GetInt returns 0 for a missing key, so a balance that is exactly 0 is also set to 100.
	    if(PlayerPrefs.GetInt("PocketMoney")  == 0)
        {
            PlayerPrefs.SetInt("PocketMoney", 100);
        }
	}
	
	// Update is called once per frame
	void Update () {
        // GetKey is true on every frame the key is held, so a held Escape starts a new video
        // coroutine each frame.
        if (Input.GetKey(KeyCode.Escape))
        {
            StartCoroutine(AdNetwork_Unity.ShowUnityVideo());
            gamePanel.SetActive(false);
            exitPanel.SetActive(true);
        }

    }
    public void OnPlayClick()
    {
        Application.LoadLevel("ItemSelectionScene");
    }
    public void OnMoreGamesClick()
    {
        Application.OpenURL("market://search?q=pub:Example Studio");
    }
    public void OnRemoveAdsClick()
    {
        Application.LoadLevel("UIMainMenu");
    }
    public void OnExitClick()
    {
        StartCoroutine(AdNetwork_Unity.ShowUnityVideo());
        gamePanel.SetActive(false);
        exitPanel.SetActive(true);
    }
    public void OnNoClick()
    {
        exitPanel.SetActive(false);
        gamePanel.SetActive(true);
    }
    public void OnYesClick()
    {
        Application.Quit();
    }
}
