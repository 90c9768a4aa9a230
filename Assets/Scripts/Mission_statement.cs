/*
 * Shows the mission briefing at the start of a level. Start hides every object in controls and
 * disables the TimeController on the main camera. Starter then picks the text for the current
 * build index and types it into missionText one character every 0.1 s. OnButtonPlay ends the
 * briefing: it enables the controls and the timer again and raises the static isTime and isStart
 * flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mission_statement : MonoBehaviour {
    
    public GameObject[] controls;
    int lvlNo, unLockedLvl, busNo, typedIndex;
    public static bool isTime=false;
	// Use this for initialization
	void Start () {

        for (int i = 0; i <= controls.Length-1; i++)
        {
            controls[i].SetActive(false);
        }
        mission.gameObject.SetActive(true);
        
             // FindWithTag returns an object tagged MainCamera, which must carry a TimeController;
             // disabling it keeps the level timer from counting down during the briefing.
             GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = false;

        Starter();
   
	}

	void Update () {

	}

    public GameObject busControls, mission;
    public AudioClip clip;
    public AudioSource audioSource;
    public Text missionText, insText, pointsText;
    public bool isMissionTyping, isPaused;
    public static bool isStart;
    public AudioClip btnPress;
    public string mission1;

    public void Starter()
    {
        // The typing waits with WaitForSeconds, which does not advance while timeScale is 0.
        Time.timeScale = 1;

        missionText.gameObject.SetActive(true);


        // Build indices 4 to 13 map to levels 1 to 10; any other index types nothing.
        if (Application.loadedLevel == 4)
        {
             mission1 = "            Level 1 \nKill to score 60 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 5)
        {
             mission1 = "            Level 2 \nKill to score 80 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 6)
        {
             mission1 = "            Level 3 \nKill to score 90 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 7)
        {
             mission1 = "            Level 4 \nKill to score 120 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 8)
        {
             mission1 = "            Level 5 \nKill to score 150 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 9)
        {
             mission1 = "            Level 6 \nKill to score 180 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 10)
        {
             mission1 = "            Level 7 \nKill to score 210 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 11)
        {
             mission1 = "            Level 8 \nKill to score 230 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 12)
        {
             mission1 = "            Level 9 \nKill to score 270 points ";
            StartMissionMessage(0.1f, mission1);
        }

        if (Application.loadedLevel == 13)
        {
             mission1 = "            Level 10\nKill to score 300 points ";
            StartMissionMessage(0.1f, mission1);
        }
        
    }

    //mission panel typing
    public void StartMissionMessage(float showtime, string str)
    {
        // typedIndex is not reset here, so a second call resumes from the last typed index.
        isMissionTyping = false;
        StartCoroutine(MissionCorutine(showtime, str));
    }

    /// <summary>
    /// Each run waits t seconds, types one character, then starts a new copy of itself; a
    /// 40-character string takes 41 waits, about 4.1 s, before missionOne sets isMissionTyping and
    /// the chain stops.
    /// </summary>
    IEnumerator MissionCorutine(float t, string str)
    {
        if (!isMissionTyping)
        {
            yield return new WaitForSeconds(t);
            missionOne(str);
            StartCoroutine(MissionCorutine(t, str));
        }

    }

    public void missionOne(string st)
    {
        // The length comes from the argument but the character from the mission1 field; every call
        // in Starter passes mission1, so the two match.
        if (typedIndex < st.Length)
        {
            missionText.text += mission1[typedIndex];
            typedIndex += 1;
        }
        else
        {
            isMissionTyping = true;
        }

    }


    public void OnButtonPlay()
    {
        Time.timeScale = 1;
        // The countdown starts only now, after the briefing is closed.
        GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;

        for (int i = 0; i <= controls.Length - 1; i++)
        {
            controls[i].SetActive(true);
        }
        mission.gameObject.SetActive(false);

        // These static flags stay true across later scene loads; nothing in this class sets them
        // back to false.
        isTime = true;
        isStart = true;
    }
}
