using UnityEngine;
using System.Collections;
public class UISplashScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AdsManager.loadNetworks();
        // Ad networks start before the timer. WaitForSeconds uses scaled time, so the menu loads
        // after two seconds only while timeScale is 1.
        StartCoroutine(NextScene(2.0f));
        
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator NextScene(float waitTime)
    {
        Debug.Log("I am in this method");
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("UIMainMenu");
    }
}
