/*
 * Shrinks a health bar's x scale while any shooter flag from distance, distance4 or distance5 is
 * set, and at zero hides the bar and starts the fail coroutine. Each set flag subtracts its own
 * share, so two shooters at once drain twice as fast. The coroutine hides the controls, silences
 * sounds, waits three seconds, then marks the level failed and stops time.
 */
using UnityEngine;
using System.Collections;

public class health : MonoBehaviour 
{
	public GameObject health_bar;
	public GameObject[] controls;
		// Use this for initialization
		void Start () 
		{
		}
		
		// Update is called once per frame
		void Update () 
	{
		if (distance.check == true)
		{

			// At 0.0234 per second a bar starting at scale 1 empties in about 43 seconds under one
			// shooter.
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x - 0.0234f * Time.deltaTime, health_bar.transform.localScale.y , health_bar.transform.localScale.z);
			
			// The activeSelf test lets the failure run once: after SetActive(false) this branch is
			// skipped, although the scale keeps falling below zero while the flag stays set.
			if (health_bar.transform.localScale.x <= 0.00f && health_bar.activeSelf)
			{
				
				health_bar.SetActive (false);
				
				Debug.Log("health bar value is ="+ health_bar.transform.localScale.x);

				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>().enabled = false;

				// The coroutine is started by name, so it depends on the method being called
				// exactly "fail".
				StartCoroutine ("fail");

			}
				
		}

		// This block and the three below repeat the same drain and failure steps for the other
		// shooter flags.
		if (distance4.health_check == true)
		{
			
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x - 0.0234f * Time.deltaTime, health_bar.transform.localScale.y , health_bar.transform.localScale.z);
			
			if (health_bar.transform.localScale.x <= 0.00f && health_bar.activeSelf)
			{

				
				health_bar.SetActive (false);
				
				Debug.Log("health bar value is ="+ health_bar.transform.localScale.x);
				
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>().enabled = false;

				StartCoroutine ("fail");
			}
			
		}

		if (distance4.health_check2 == true)
		{
			
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x - 0.0234f * Time.deltaTime, health_bar.transform.localScale.y , health_bar.transform.localScale.z);
			
			if (health_bar.transform.localScale.x <= 0.00f && health_bar.activeSelf)
			{
				
				
				health_bar.SetActive (false);
				
				Debug.Log("health bar value is ="+ health_bar.transform.localScale.x);
				
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>().enabled = false;			

				StartCoroutine ("fail");
			}
			
		}


		if (distance5.health_check3 == true)
		{
			
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x - 0.0234f * Time.deltaTime, health_bar.transform.localScale.y , health_bar.transform.localScale.z);
			
			if (health_bar.transform.localScale.x <= 0.00f && health_bar.activeSelf)
			{
				
				health_bar.SetActive (false);
				
				Debug.Log("health bar value is ="+ health_bar.transform.localScale.x);
				
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>().enabled = false;	

				StartCoroutine ("fail");
			}
			
		}


		if (distance5.health_check4 == true)
		{
			
			health_bar.transform.localScale = new Vector3(health_bar.transform.localScale.x - 0.0234f * Time.deltaTime, health_bar.transform.localScale.y , health_bar.transform.localScale.z);
			
			if (health_bar.transform.localScale.x <= 0.00f && health_bar.activeSelf)
			{
				
				health_bar.SetActive (false);
				
				Debug.Log("health bar value is ="+ health_bar.transform.localScale.x);
				
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>().enabled = false;	

				StartCoroutine ("fail");
				
			}
			
		}
		}


	IEnumerator fail(){
		// Every entry of controls is deactivated, removing the player's input UI.
		for (int i = 0; i <= controls.Length - 1; i++) {

			controls [i].SetActive (false);

		}

		// Outside level 4 the scene's "sound" and "sound2" objects are silenced; level 4 instead
		// silences this object's own AudioSource.
		if (Application.loadedLevel != 4) {
			
			GameObject.Find ("sound").GetComponent<AudioSource> ().enabled = false;
			GameObject.Find ("sound2").GetComponent<AudioSource> ().enabled = false;
		}


		if (Application.loadedLevel == 4) {
			
			GetComponent<AudioSource> ().enabled = false;
		}



		// The wait runs on scaled time, which is still running because timeScale is only zeroed
		// afterward.
		yield return new WaitForSeconds (3.0f);
		GamePlayValues.isLevelFailed = true;
		// Zero timeScale halts physics and scaled-time updates, freezing the scene.
		Time.timeScale = 0;


	}


	}
