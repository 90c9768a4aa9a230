/*
 * Runs the in-level dialogs. Start shows the mission dialog, hides the camera and joystick, and
 * keeps time running. Play hides the dialog and, except in build index 3, turns on the camera,
 * joystick, timer background and pause button. Each Dia_ result method then shows its panel over
 * the shared allBG backdrop. Each of them calls DisableVehControls(false), which hides the
 * controls Play enabled, and ShowAdd, which hides the pause button. The Btn_ methods move between
 * scenes by build index.
 */
using System.Collections;
using UnityEngine;

	public class GameDialogs : MonoBehaviour {

		public GameObject success;					
		public GameObject failed;					
		public GameObject timesup;				
		public GameObject gameover;				
		public GameObject paused;					
		public GameObject missiondialog;
		public GameObject allBG;					
        public GameObject health;
        public GameObject user_btn;
        public GameObject timebg;
        public GameObject btn_Paused;
		
		static public float Score = 0;

        private AudioClip levelcomplete;
        private AudioClip levelfail;
        public GameObject CAMERA;
        public GameObject joy_stick;
        public GameObject[] button;
        public GameObject[] dragons;
        public float id;
        public TextMesh stars;
        public TextMesh instruction;
	

		void Start()
		{
            // GetInt returns 0 for a missing key, so id is 0 until a dragon has been saved.
            id = PlayerPrefs.GetInt("dragon");
            // Time.timeScale is global and survives scene loads, so a value of 0 left by
            // Dia_Success or Dia_TimesUp would otherwise freeze the reloaded level.
            Time.timeScale = 1;
			missiondialog.SetActive (true);
            btn_Paused.SetActive(false);

            CAMERA.SetActive(false);
            joy_stick.SetActive(false);

            // Both clips are looked up by name in a Resources folder, and Resources.Load returns
            // null when no such asset exists.
            levelcomplete = Resources.Load<AudioClip>("complete");
            levelfail = Resources.Load<AudioClip>("fail");
		}		
		
		void Update(){

		}

        public void ShowAdd()
        {
            
            btn_Paused.SetActive(false);
            
        }

		//Success Showed
        public void Dia_Success()
        {            
            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("*** Chartboost Interstitial() Called  ");              
            }
			 
            audio.PlayOneShot(levelcomplete);
			success.SetActive (true);
			allBG.SetActive (true);
			// Freezing time stops gameplay behind the dialog; the next scene's Start sets it back
			// to 1.
			Time.timeScale=0;

			DisableVehControls(false);

            ShowAdd();      
			
			// Saves loadedLevel-1 only when the stored value is below the current build index;
			// with build index 5 and a stored 2, LevelOpen becomes 4.
			if(PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel)
			{
				PlayerPrefs.SetInt("LevelOpen" , Application.loadedLevel-1);
				
			}
			Debug.Log(PlayerPrefs.GetInt("PocketMoney"));
        }

		public void Dia_Failed()
		{
            // Unlike Dia_Success and Dia_TimesUp, this leaves Time.timeScale unchanged, so the
            // scene keeps running behind the failed panel.
            audio.PlayOneShot(levelfail);
			failed.SetActive (true);
			allBG.SetActive (true);
			DisableVehControls(false);

			
			ShowAdd();
	
		}

		
		/// <summary>
		/// The controls get the opposite of show: pausing hides them and unpausing restores them;
		/// timeScale is left to the caller, as Btn_Resume does.
		/// </summary>
		public void Dia_Paused(bool show)
		{
			paused.SetActive (show);
			allBG.SetActive (show);
			DisableVehControls(!show);	

		}


		public void Dia_GameOver()
		{
			gameover.SetActive (true);
			allBG.SetActive (true);

			DisableVehControls(false);
			
			ShowAdd();
	
		}

		public void Dia_TimesUp()
		{
            if (Application.platform == RuntimePlatform.Android)
            {
                Debug.Log("*** Chartboost Interstitial() Called  ");
            }
			Time.timeScale = 0;
            audio.PlayOneShot(levelfail);
			timesup.SetActive (true);
			allBG.SetActive (true);
			DisableVehControls(false);

			ShowAdd();

	
		}

		/// <summary>
		/// btn_Paused is not part of this set, so callers switch it separately, as ShowAdd and
		/// Btn_Resume do.
		/// </summary>
		public void DisableVehControls(bool isOn)
		{
            CAMERA.SetActive(isOn);
			timebg.SetActive(isOn);
            joy_stick.SetActive(isOn);
			

            // Only build indices 6 and 7 have the health display, matching the check in Play.
            if (Application.loadedLevel == 6 || Application.loadedLevel == 7)
            {
                health.SetActive(isOn);
            }

		}


        public void Btn_Main()
		{
            Debug.Log("Main Clicked");
			Application.LoadLevel(0);
		}

        public void Btn_Restart()
        {
            // GamePlayAd flips between 0 and 1 on each restart, so the log branch runs on every
            // other restart.
            if (PlayerPrefs.GetInt("GamePlayAd") == 0)
            {
                Debug.Log("Showing admob int gameplay");

                PlayerPrefs.SetInt("GamePlayAd", 1);
            }
            else
            {
                PlayerPrefs.SetInt("GamePlayAd", 0);
            }
            Application.LoadLevel(Application.loadedLevel);
		}

		public void Btn_Next()
		{
			// The next level is taken to be the next build index.
			Application.LoadLevel(Application.loadedLevel+1);
		}

		public void Btn_Resume()
		{
			Dia_Paused (false);
            btn_Paused.SetActive(true);
			Time.timeScale = 1;

		}
        public void Play()
        {
            missiondialog.SetActive(false);
            // In build index 3 no controls are enabled here; the start coroutine shows the
            // instruction text instead.
            if (Application.loadedLevel != 3)
            {

                btn_Paused.SetActive(true);
                timebg.SetActive(true);
                CAMERA.SetActive(true);
                joy_stick.SetActive(true);

                if (Application.loadedLevel == 6 || Application.loadedLevel == 7)
                {
                    health.SetActive(true);
                }
            }

            if(Application.loadedLevel == 3)
            {
                // Started by name, so the string must match the coroutine's method name;
                // WaitForSeconds uses scaled time and needs timeScale above 0.
                StartCoroutine("start"); 
            }

        }

        IEnumerator start()
        {
            yield return new WaitForSeconds(1);
            instruction.gameObject.SetActive(true);
            instruction.text = "Fly towards the barrels.\nUse the Flying Control and joystick";
        }

        /// <summary>
        /// Turns on the same controls as Play without the health display or any build-index check.
        /// </summary>
        public void enable()
        {

            btn_Paused.SetActive(true);
            timebg.SetActive(true);
            CAMERA.SetActive(true);
            joy_stick.SetActive(true);

        }
    
		



	}
