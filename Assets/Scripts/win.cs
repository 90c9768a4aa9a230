/*
 * Each frame, compares the loaded scene index, 4 to 13, with a per-scene cash threshold read from
 * PlayerPrefs. The first time the threshold is met, it adds 300 to the stored "PocketMoney" total,
 * shows that total in the score text and starts the success coroutine. Per-scene flags stop the
 * award from repeating on later frames while this component exists. The coroutine hides every
 * object in controls, waits 5.3 seconds, hides the score and then sets
 * GamePlayValues.islevelCompleted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class win : MonoBehaviour
{
	public GameObject[] controls;
	public Text score;

	/// <summary>
	/// One flag per scene index 4 to 13, in order. All start false for each new instance, so the
	/// award can fire once per instance.
	/// </summary>
	private bool isLevel1Completed;
	private bool isLevel2Completed;
	private bool isLevel3Completed;
	private bool isLevel4Completed;
	private bool isLevel5Completed;
	private bool isLevel6Completed;
	private bool isLevel7Completed;
	private bool isLevel8Completed;
	private bool isLevel9Completed;
	private bool isLevel10Completed;

	// Use this for initialization
	private void Start () 
	{

	}
	
	// Update is called once per frame
	private void Update () 
	{
		// Example: in scene 4 with cash 60, this block runs once. On the next frame
		// isLevel1Completed is true, so nothing repeats even though cash is still 60.
		if(Application.loadedLevel == 4 && PlayerPrefs.GetInt("cash") >= 60 && isLevel1Completed != true)
		{
			// Started by name, so the string must match the coroutine method's name exactly.
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			// GetInt returns 0 for a missing key, so the first award makes PocketMoney 300.
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel1Completed = true;
		}

		// The thresholds rise across scenes 4 to 13 as 60, 80, 90, 120, 150, 180, 210, 230, 270
		// and 300, and each scene awards the same 300.
		if(Application.loadedLevel == 5 && PlayerPrefs.GetInt("cash") >= 80 && isLevel2Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel2Completed = true;
		}

		if(Application.loadedLevel == 6 && PlayerPrefs.GetInt("cash") >= 90 && isLevel3Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel3Completed = true;
		}

		if(Application.loadedLevel == 7 && PlayerPrefs.GetInt("cash") >= 120 && isLevel4Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel4Completed = true;
		}

		if(Application.loadedLevel == 8 && PlayerPrefs.GetInt("cash") >= 150 && isLevel5Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel5Completed = true;
		}

		if(Application.loadedLevel == 9 && PlayerPrefs.GetInt("cash") >= 180 && isLevel6Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel6Completed = true;
		}

		if(Application.loadedLevel == 10 && PlayerPrefs.GetInt("cash") >= 210 && isLevel7Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel7Completed = true;
		}

		if(Application.loadedLevel == 11 && PlayerPrefs.GetInt("cash") >= 230 && isLevel8Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel8Completed = true;
		}

		if(Application.loadedLevel == 12 && PlayerPrefs.GetInt("cash") >= 270 && isLevel9Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel9Completed = true;
		}

		if(Application.loadedLevel == 13 && PlayerPrefs.GetInt("cash") >= 300 && isLevel10Completed != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			isLevel10Completed = true;
		}
	}

	private IEnumerator success()
	{
		var i = 0;
		// Walks every index from 0 to Length-1 and deactivates each control before the pause.
		while(i <= controls.Length-1)
		{
			controls[i].SetActive (false);
			i++;
		}
		// The score text set in Update stays visible for this delay.
		yield return new WaitForSeconds (5.3F);
		score.gameObject.SetActive (false);
		// Completion is flagged only after the delay, once the score has been hidden.
		GamePlayValues.islevelCompleted = true;
	}
}
