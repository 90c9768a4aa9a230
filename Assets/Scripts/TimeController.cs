/*
 * Counts down a per-scene time limit and shows "remaining/total" in timeTM. The limit is taken
 * from timeToCompleteLevels by build index. When it drops below zero, the shared
 * GamePlayValues.isLevelFailed flag is raised once, and UINController turns that into the failed
 * panel. The game also pauses on Android's back key, or on a tap whose physics ray hits
 * buttonPaused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
    public Text timeTM;
    public float timeToCompleteLevel;
    public static bool isTimeOver, isGamePaused;
    public GameObject buttonPaused;
    public TextMesh timeRecorded1;
    private int count;
    public Camera cam;
    private RaycastHit hit;
    private bool ispressed;
    private Ray ray;
    private bool checkIt;

    /// <summary>
    /// Indexed directly by Application.loadedLevel, so entry i is the limit in seconds for build
    /// index i and each //levelN label sits on index N+1; the 24 entries cover build indices 0–23.
    /// </summary>
    int[] timeToCompleteLevels = new int[]{ 0,
                                                0 ,//level0
                                                60 ,//level1
                                                300 ,//level2
                                                300 ,//level3
                                                300 ,//level4
                                                300 ,//level5
                                                300 ,//level6
                                                300 ,//level7
                                                300 ,//level8
                                                300 ,//level9
                                                300 ,//level10
                                                300 ,//level11
                                                300 ,//level12
                                                300 ,//level13
                                                150 ,//level14
                                                140 ,//level15
                                                130 ,//level16
                                                120 ,//level17
                                                150 ,//level18
                                                150 ,//level19
                                                250, //level20
                                                250, //level21
                                                250 //level22
                                            };
    // Use this for initialization
    void Start()
    {       
        timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];     
        checkIt = false;
        isTimeOver = false;
        isGamePaused = false;
    }
    // Update is called once per frame
    void Update()
    {

            ray = cam.ScreenPointToRay(Input.mousePosition);
            // Escape is how Android reports the back key; checking isGamePaused keeps repeated
            // presses from re-running this.
            if ((Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) && !isGamePaused)
            {
                buttonPaused.SetActive(false);
                isGamePaused = true;
                Time.timeScale=0;
            }

            if (Input.GetMouseButtonDown(0))
            {
                // A physics raycast, so buttonPaused needs a collider for a tap to hit it.
                if ((Physics.Raycast(ray, out hit)))
                {
                    if (hit.collider.gameObject == buttonPaused)
                    {
                        buttonPaused.SetActive(false);
                        isGamePaused = true;
                        Time.timeScale = 0;
                    }
                }
            }


        // Counting stops once the value goes negative, so it settles just below 0; with 0.01 s
        // left and a 0.016 s frame it ends at -0.006.
        if (timeToCompleteLevel >= 0)
        {
            timeToCompleteLevel -= Time.deltaTime;
        }
        // isTimeOver makes this fire only once per scene; Start clears it.
        if (timeToCompleteLevel < 0 && !isTimeOver)
        {
            GamePlayValues.isLevelFailed = true;           
            isTimeOver = true;

        }

        // The int cast truncates toward zero, so 59.7 shows as 59 and -0.006 as 0, giving "0/60"
        // when a 60 s limit runs out.
        timeTM.text = ((int)(timeToCompleteLevel)).ToString() + "/" + timeToCompleteLevels[Application.loadedLevel].ToString();
    }


    public void timerecorded11()
    {
        timeRecorded1.gameObject.SetActive(true);
        // Seconds used are the limit minus the truncated time left; with a 60 s limit and 42.8 s
        // left, count is 60 - 42 = 18.
        count = timeToCompleteLevels[Application.loadedLevel] - (int)timeToCompleteLevel;
        timeRecorded1.text = "Time recorded =" + count + " sec ";
    }
    IEnumerator Delay(float t)
    {
        yield return new WaitForSeconds(t);
    }
}
