using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class win : MonoBehaviour
{
	public GameObject[] controls;
	public Text score;

	private bool once;
	private bool two;
	private bool three;
	private bool four;
	private bool five;
	private bool a;
	private bool b;
	private bool c;
	private bool d;
	private bool e;

	// Use this for initialization
	private void Start () 
	{

	}
	
	// Update is called once per frame
	private void Update () 
	{
		if(Application.loadedLevel == 4 && PlayerPrefs.GetInt("cash") >= 60 && once != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			once = true;
		}

		if(Application.loadedLevel == 5 && PlayerPrefs.GetInt("cash") >= 80 && two != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			two = true;
		}

		if(Application.loadedLevel == 6 && PlayerPrefs.GetInt("cash") >= 90 && three != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			three = true;
		}

		if(Application.loadedLevel == 7 && PlayerPrefs.GetInt("cash") >= 120 && four != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			four = true;
		}

		if(Application.loadedLevel == 8 && PlayerPrefs.GetInt("cash") >= 150 && five != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			five = true;
		}

		if(Application.loadedLevel == 9 && PlayerPrefs.GetInt("cash") >= 180 && a != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			a = true;
		}

		if(Application.loadedLevel == 10 && PlayerPrefs.GetInt("cash") >= 210 && b != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			b = true;
		}

		if(Application.loadedLevel == 11 && PlayerPrefs.GetInt("cash") >= 230 && c != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			c = true;
		}

		if(Application.loadedLevel == 12 && PlayerPrefs.GetInt("cash") >= 270 && d != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			d = true;
		}

		if(Application.loadedLevel == 13 && PlayerPrefs.GetInt("cash") >= 300 && e != true)
		{
			StartCoroutine("success");
			score.gameObject.SetActive (true);
			PlayerPrefs.SetInt("PocketMoney",PlayerPrefs.GetInt("PocketMoney") + 300);
			score.text = "Total Score\n"+PlayerPrefs.GetInt("PocketMoney").ToString ();
			e = true;
		}
	}

	private IEnumerator success()
	{
		var i = 0;
		while(i <= controls.Length-1)
		{
			controls[i].SetActive (false);
			i++;
		}
		yield return new WaitForSeconds (5.3F);
		score.gameObject.SetActive (false);
		GamePlayValues.islevelCompleted = true;
	}
}
