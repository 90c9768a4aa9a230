/*
 * Tracks which tagged targets are inside this object's trigger, knocks down props and vehicles
 * that the character controller runs into, and kills in-reach targets when fire is called, adding
 * a reward to a running cash total each time. Trigger callbacks only set per-tag reach flags and
 * remember the collider. fire reads those flags, disables the target's components, untags it and
 * resets the flag. Untagging is what stops a dead or knocked-over object from being matched again.
 * Rewards go to the static pocket_money, which is copied into the PlayerPrefs key cash, and a
 * popup text is hidden again half a second later by the resume coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Detection3 : MonoBehaviour
{
    public Animator anim;
    public Animator anim2;
    public Animator anim3;
    public Animator anim4;
    public Animator anim5;
    public Animator anim6;
    public Animator anim7;
    public AudioClip failSound1;
    public AudioClip crash;
    private int lifeCount = 5;
    public Text increment;
    public Text increment2;
    public GameObject user_btn;
    /// <summary>
    /// Colliders remembered by OnTriggerStay so that fire can look the target up by name; only the
    /// animal, shooter and standing-civilian cases store one.
    /// </summary>
    private Collider animalHit, hitInfo2, shooterHit, standingCivilianHit;
    private ControllerColliderHit carHit;
    /// <summary>
    /// True means no object with that tag is in reach. Each flag starts true, goes false only while
    /// OnTriggerStay reports an object with the tag, and is set back to true on enter, on exit and
    /// after fire handles it.
    /// </summary>
    bool gunmanOutOfReach = true, civilianOutOfReach = true, civilian2OutOfReach = true, animalOutOfReach = true, shooterOutOfReach = true, standingCivilianOutOfReach = true;
    public GameObject[] arrows;
    public GameObject health_bar;
    private float speed2;
    /// <summary>
    /// Reward for the most recent event: 3 for a pole, 5 for a tree, 10 for a car, civilian, animal
    /// or standing civilian, and 15 for the gunman or a shooter.
    /// </summary>
    public int money;
    public GameObject gui;
    /// <summary>
    /// isPoleHit and isTreeHit block a second pole or tree reward until their coroutine clears them
    /// half a second later; isCarHit is set and cleared within a single car hit.
    /// </summary>
    private bool isPoleHit = false, isTreeHit = false, isCarHit = false;
    private int id;
    /// <summary>
    /// Collider that resume untags after its delay. Pole hits set it, and so do the animal, shooter
    /// and standing-civilian branches of fire, so a later assignment replaces one that is still
    /// waiting.
    /// </summary>
    private Collider colHit;
    private Collider treeHit;
    /// <summary>
    /// Static, so one total is shared by every instance until a Start resets it to zero. Example: a
    /// pole (3), then a tree (5), then a car (10) gives 18.
    /// </summary>
    public static int pocket_money = 0;
    // Use this for initialization
    void Start()
    {
        // Each animator is touched only for the scene indices listed, so a field left unassigned
        // in other levels is never dereferenced here.
        if (Application.loadedLevel != 4 && Application.loadedLevel != 5 && Application.loadedLevel != 6)
        {
            anim.SetBool("destroyL200Truck", false);
            anim2.SetBool("destroyL200Truck1", false);
            // The outer test already excludes 4 to 6, so this adds only index 7: anim3 is reset in
            // every level except 4 through 7.
            if (Application.loadedLevel != 4 && Application.loadedLevel != 5 && Application.loadedLevel != 6 && Application.loadedLevel != 7)
            {
                anim3.SetBool("destroyL200Truck2", false);
            }
        }
        // The jeep animators accumulate by level: anim4 from index 9, anim5 from 10, anim6 from
        // 11, and anim7 only at 13.
        if (Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13)
        {
            anim4.SetBool("destroyJeep", false);
        }
        if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13)
        {
            anim5.SetBool("destroyJeep1", false);
        }
        if (Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13)
        {
            anim6.SetBool("destroyJeep2", false);
        }
        if (Application.loadedLevel == 13)
        {
            anim7.SetBool("destroyJeep3", false);
        }
        // Each Start begins the cash at zero, both in the static total and in PlayerPrefs.
        pocket_money = 0;
        PlayerPrefs.SetInt("cash", 0);
    }

    // Update is called once per frame
    void Update()
    {


    }
    /// <summary>
    /// Entering only marks the tag as out of reach; the target counts as in reach from the next
    /// OnTriggerStay, so fire does nothing to it before then.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            gunmanOutOfReach = true;
        }
        if (col.gameObject.tag == "civilian")
        {
            civilianOutOfReach = true;
        }
        if(col.gameObject.tag == "civilian2")
        {
            civilian2OutOfReach = true;
        }
        if (col.gameObject.tag == "Animal")
        {
            animalOutOfReach = true; 
        }
        if (col.gameObject.tag == "shooter")
        {
            shooterOutOfReach = true;
        }
        if (col.gameObject.tag == "s_civilians")
        {
            standingCivilianOutOfReach = true;
        }
    }

    /// <summary>
    /// Clears the flag for the tag on each physics step that the object stays inside, and stores
    /// its collider. With several objects of one tag inside, the stored collider is whichever one
    /// reported last.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
            if (col.gameObject.tag == "Player")
            {
                gunmanOutOfReach = false;
            }
            if (col.gameObject.tag == "civilian")
            {
                civilianOutOfReach = false;
            }
        if (col.gameObject.tag == "civilian2")
        {
           civilian2OutOfReach = false;
        }
        if (col.gameObject.tag == "Animal")
            {
                animalOutOfReach = false;
            animalHit = col;
            }
        if (col.gameObject.tag == "shooter")
        {
            shooterOutOfReach = false;
            shooterHit = col;
        }
        if (col.gameObject.tag == "s_civilians")
        {
            standingCivilianOutOfReach = false;
            standingCivilianHit = col;
        }
    }
    // A target that leaves the trigger is out of reach again, as it is on entering until OnTriggerStay.
    public void OnTriggerExit(Collider col)
    {
        OnTriggerEnter(col);
    }
    /// <summary>
    /// Unity calls this when the CharacterController on this object touches a collider while
    /// moving.
    /// </summary>
    public void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Hands the pole to physics so it falls, pays 3 and shows +3. isPoleHit blocks another
        // pole reward until resume untags this pole and clears the flag.
        if (hit.collider.gameObject.tag == "street_poles" && isPoleHit == false)
        {
            hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;
            colHit = hit.collider;
            money = 3;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            StartCoroutine("resume");
            isPoleHit = true;
        }
        // Works like the pole case with a reward of 5, but uses resume1 and treeHit, so a tree and
        // a pole are rewarded independently.
        if (hit.collider.gameObject.tag == "tree" && isTreeHit == false)
        {
            hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;
            treeHit = hit.collider;
            money = 5;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            StartCoroutine("resume1");
            isTreeHit = true;
        }

        // The tag is read from hit.gameObject, and the vehicle is then told apart by its
        // collider's object name. Each branch sets the destroy animation bool, deactivates the
        // first child and untags the car, so later hits no longer match.
        if (hit.gameObject.tag == "car")
        {
            isCarHit = true;
            carHit = hit;
            if (isCarHit == true)
            {
                if (carHit.collider.gameObject.name == "L200-FBX")
                {
                    Debug.Log(" 1st vehicle");
                    anim.SetBool("destroyL200Truck", true);
                    GameObject.Find("L200-FBX").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("L200-FBX").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "L200-FBX1")
                {
                    Debug.Log(" 2nd vehicle");
                    anim2.SetBool("destroyL200Truck1", true);
                    GameObject.Find("L200-FBX1").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("L200-FBX1").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "jeep")
                {
                    Debug.Log(" 4th vehicle");
                    anim4.SetBool("destroyJeep", true);
                    GameObject.Find("jeep").transform.GetChild(0).gameObject.SetActive(false);
                    // Pause is called on hoMove only for jeep, L200-FBX2 and jeep2; jeep3 and
                    // jeep4 are left as they are.
                    GameObject.Find("jeep").GetComponent<hoMove>().Pause();
                    GameObject.Find("jeep").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "L200-FBX2")
                {
                    Debug.Log(" 3rd vehicle");
                    anim3.SetBool("destroyL200Truck2", true);
                    GameObject.Find("L200-FBX2").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("L200-FBX2").GetComponent<hoMove>().Pause();
                    GameObject.Find("L200-FBX2").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "jeep2")
                {
                    Debug.Log(" 5th vehicle");
                    anim5.SetBool("destroyJeep1", true);
                    GameObject.Find("jeep2").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("jeep2").GetComponent<hoMove>().Pause();
                    GameObject.Find("jeep2").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "jeep3")
                {
                    Debug.Log(" 6th vehicle");
                    anim6.SetBool("destroyJeep2", true);
                    GameObject.Find("jeep3").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("jeep3").tag = "Untagged";
                }
                else if (carHit.collider.gameObject.name == "jeep4")
                {
                    anim7.SetBool("destroyJeep3", true);
                    GameObject.Find("jeep4").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("jeep4").tag = "Untagged";
                }
                // The 10 reward is paid for any car-tagged hit. A name that matches no branch is
                // never untagged, so that object pays again on every hit.
                money = 10;
                pocket_money = pocket_money + money;
                PlayerPrefs.SetInt("cash", pocket_money);
                Debug.Log(PlayerPrefs.GetInt("cash"));
                increment2.text = "+" + money.ToString();
                increment2.gameObject.SetActive(true);
                StartCoroutine("resume3");
                isCarHit = false;
            }
            Debug.Log("Hit Info  " + carHit.collider.gameObject.name);
            
        }
    }

    /// <summary>
    /// Half a second after a tree reward, hides the popup, untags the tree so it no longer matches,
    /// and allows the next tree reward.
    /// </summary>
    IEnumerator resume1()
    {
        yield return new WaitForSeconds(0.5f);
        increment2.gameObject.SetActive(false);
        treeHit.collider.gameObject.tag = "Untagged";
        isTreeHit = false;
    }
    /// <summary>
    /// Does the same for colHit. fire also points colHit at animals and standing civilians, so
    /// those kills clear isPoleHit too. Two runs that overlap both act on the latest colHit.
    /// </summary>
    IEnumerator resume()
    {
        yield return new WaitForSeconds(0.5f);
        increment2.gameObject.SetActive(false);
        colHit.collider.gameObject.tag = "Untagged";
        isPoleHit = false;
    }
    /// <summary>
    /// Only hides the popup; it is used where the target has already been untagged.
    /// </summary>
    IEnumerator resume3()
    {
        yield return new WaitForSeconds(0.5f);
        increment2.gameObject.SetActive(false);
    }
    /// <summary>
    /// Plays the attack, then handles every reach flag that is false, so one call can kill several
    /// targets and pay for each. The popup ends up showing the last reward, and each handled flag
    /// is set back to true.
    /// </summary>
    public void fire()
    {

        gameObject.transform.animation.CrossFade("TuskComboAttack");
        if (gunmanOutOfReach == false)
        {
            Debug.Log("inside");
            GameObject.FindWithTag("Player").animation.CrossFade("death");
            GameObject.FindWithTag("Player").GetComponent<health>().enabled = false;
            GameObject.FindWithTag("Player").GetComponent<distance>().enabled = false;
            GameObject.FindWithTag("Player").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.FindWithTag("Player").GetComponent<AudioSource>().enabled = false;
            GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled = true;
            GameObject.Find("blood").SetActive(false);
            // Untagging comes last because every earlier line finds the gunman by this tag. After
            // it, FindWithTag returns another Player-tagged object or null, and OnTriggerStay no
            // longer matches this one.
            GameObject.FindWithTag("Player").tag = "Untagged";
            // The gunman pays 15. Example: a total of 8 becomes 23 and the popup reads +15.
            money = 15;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            StartCoroutine("resume3");
            gunmanOutOfReach = true;
            
        }
        if (civilianOutOfReach == false)
        {
            // Acts on whatever object FindWithTag returns for civilian rather than on a stored
            // collider. The fixed rotation takes the place of a death clip, and Animation is
            // disabled so no clip drives the transform afterwards.
            GameObject.FindWithTag("civilian").transform.rotation = Quaternion.Euler(-76.20004f, 0.0f, 0.0f);
            GameObject.FindWithTag("civilian").GetComponent<Animation>().enabled = false;
            GameObject.FindWithTag("civilian").GetComponent<hoMove>().Pause();
            GameObject.FindWithTag("civilian").GetComponent<distance2>().enabled = false;
            GameObject.FindWithTag("civilian").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.FindWithTag("civilian").tag = "Untagged";
            money = 10;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            StartCoroutine("resume3");
            civilianOutOfReach = true;
          
        }
        if (civilian2OutOfReach == false)
        {
                // civilian2 gets the death clip instead of a fixed rotation, and is untagged last
                // for the same lookup reason as the gunman.
                GameObject.FindWithTag("civilian2").animation.CrossFade("death");
                GameObject.FindWithTag("civilian2").GetComponent<hoMove>().Pause();
                GameObject.FindWithTag("civilian2").GetComponent<distance3>().enabled = false;
                GameObject.FindWithTag("civilian2").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.FindWithTag("civilian2").tag = "Untagged";
            money = 10;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            StartCoroutine("resume3");
            civilian2OutOfReach = true;
        }
        if (animalOutOfReach == false)
        {
            // The animal is looked up by the stored collider's name. The common steps apply to any
            // animal, and named ones then get extra shutdown; the cheetah only has its hoMove
            // paused.
            Debug.Log("Hit Info  " + animalHit.name);
            GameObject.Find(animalHit.name).animation.CrossFade("death");
            GameObject.Find(animalHit.name).transform.GetChild(0).gameObject.SetActive(false);
            if (animalHit.name == "goat11")
            {
                GameObject.Find("goat11").GetComponent<hoMove>().Pause();
                GameObject.Find("goat11").GetComponent<distance4>().enabled = false;
                GameObject.Find("goat11").transform.GetChild(0).gameObject.SetActive(false);
            }
            if (animalHit.name == "goat12")
            {
                GameObject.Find("goat12").GetComponent<hoMove>().Pause();
                GameObject.Find("goat12").GetComponent<distance4>().enabled = false;
                GameObject.Find("goat12").transform.GetChild(0).gameObject.SetActive(false);
            }
            if (animalHit.name == "LION")
            {
                GameObject.Find("LION").GetComponent<hoMove>().Pause();
                GameObject.Find("LION").GetComponent<distance4>().enabled = false;
                GameObject.Find("LION").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("LION").animation.CrossFade("death");
            }
            if (animalHit.name == "Bull2")
            {
                GameObject.Find("Bull2").GetComponent<hoMove>().Pause();
                GameObject.Find("Bull2").GetComponent<distance5>().enabled = false;
                GameObject.Find("Bull2").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("Bull2").animation.CrossFade("death");
            }
            if (animalHit.name == "cheetah")
            {
                GameObject.Find("cheetah").GetComponent<hoMove>().Pause();
            }
            GameObject.Find(animalHit.name).tag = "Untagged";
            money = 10;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            // Pointing colHit at the animal makes resume untag it again after half a second and
            // clear isPoleHit.
            colHit = animalHit;
            StartCoroutine("resume");
            animalOutOfReach = true;
              
        }
        if (shooterOutOfReach == false)
        {
            // Shooters are handled by name. Each named branch sets a static killed flag on
            // distance4 or distance5 before disabling its components.
            Debug.Log("Hit Info  " + shooterHit.name);
            if (shooterHit.name == "guard")
            {
                distance4.isGuardKilled = true;
                GameObject.Find("guard").GetComponent<health>().enabled = false;
                GameObject.Find("guard").GetComponent<distance4>().enabled = false;
                GameObject.Find("guard").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("guard").animation.CrossFade("death");
                GameObject.Find("guard").GetComponent<distance4>().audio.Stop();
                GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("blood2").SetActive(false);

            }
            if (shooterHit.name == "guard2")
            {
                distance4.isGuard2Killed = true;
                GameObject.Find("guard2").GetComponent<health>().enabled = false;
                GameObject.Find("guard2").GetComponent<distance4>().enabled = false;
                GameObject.Find("guard2").transform.GetChild(0).gameObject.SetActive(false);
                // guard2's sound is stopped through audio2 of the distance4 on the object named
                // guard.
                GameObject.Find("guard").GetComponent<distance4>().audio2.Stop();
                GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("blood3").SetActive(false);
                GameObject.Find("guard2").animation.CrossFade("death");
            }
            if (shooterHit.name == "police_officer")
            {
                distance5.isPoliceOfficerKilled = true;
                GameObject.Find("police_officer").GetComponent<hoMove>().Pause();
                GameObject.Find("police_officer").GetComponent<distance5>().enabled = false;
                GameObject.Find("police_officer").transform.rotation = Quaternion.Euler(-76.20004f, 0.0f, 0.0f);
                GameObject.Find("police_officer").transform.gameObject.animation.CrossFade("idle");
                GameObject.Find("police_officer").GetComponent<health>().enabled = false;
                GameObject.Find("police_officer").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("police_officer").GetComponent<distance5>().audio3.Stop();
                GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled = true;
                GameObject.Find("blood4").SetActive(false);
            }
            if (shooterHit.name == "Police")
            {
                distance5.isPoliceKilled = true;
                GameObject.Find("Police").GetComponent<hoMove>().Pause();
                GameObject.Find("Police").transform.rotation = Quaternion.Euler(-90.0f, 0.0f, 0.0f);
                GameObject.Find("Police").GetComponent<Animation>().enabled = false;
                GameObject.Find("Police").GetComponent<distance5>().enabled = false;
                GameObject.Find("Police").GetComponent<health>().enabled = false;
                GameObject.Find("Police").transform.GetChild(0).gameObject.SetActive(false);
            }
            // Any shooter-tagged name is untagged and pays 15, even without a named branch. colHit
            // is set, but resume3 is started, so the shooter is not untagged again and isPoleHit
            // is not cleared.
            GameObject.Find(shooterHit.name).tag = "Untagged";
            money = 15;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            colHit = shooterHit;
            StartCoroutine("resume3");
            shooterOutOfReach = true;
        }
        if(standingCivilianOutOfReach == false)
        {
            Debug.Log("Hit Info  " + standingCivilianHit.name);
            // bad2 plays its death clip, while the salesmen and Civilian_Male012 get a fixed
            // rotation; only Model_M_Salesman has a hoMove to pause.
            if(standingCivilianHit.name == "bad2")
            {
                GameObject.Find("bad2").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("bad2").animation.CrossFade("death");
            }
            if(standingCivilianHit.name == "Civilian_Male012")
            {
                GameObject.Find("Civilian_Male012").transform.rotation = Quaternion.Euler(-76.20004f, 0.0f, 0.0f);
                GameObject.Find("Civilian_Male012").GetComponent<Animation>().enabled = false;
                GameObject.Find("Civilian_Male012").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("Civilian_Male012").animation.CrossFade("death");
            }
            if(standingCivilianHit.name == "Model_M_Salesman")
            {
                GameObject.Find("Model_M_Salesman").GetComponent<hoMove>().Pause();
                GameObject.Find("Model_M_Salesman").transform.rotation = Quaternion.Euler(0.0f ,0.0f, 76.16f);
                GameObject.Find("Model_M_Salesman").GetComponent<Animation>().enabled = false;
                GameObject.Find("Model_M_Salesman").transform.GetChild(0).gameObject.SetActive(false);
            }
            if (standingCivilianHit.name == "Model_M_Salesman2")
            {
                GameObject.Find("Model_M_Salesman2").transform.rotation = Quaternion.Euler(0.0f, 0.0f, 76.16f);
                GameObject.Find("Model_M_Salesman2").GetComponent<Animation>().enabled = false;
                GameObject.Find("Model_M_Salesman2").transform.GetChild(0).gameObject.SetActive(false);
            }
            if (standingCivilianHit.name == "Model_M_Salesman3")
            {
                GameObject.Find("Model_M_Salesman3").transform.rotation = Quaternion.Euler(0.0f, 0.0f, 76.16f);
                GameObject.Find("Model_M_Salesman3").GetComponent<Animation>().enabled = false;
                GameObject.Find("Model_M_Salesman3").transform.GetChild(0).gameObject.SetActive(false);
            }
            GameObject.Find(standingCivilianHit.name).tag = "Untagged";
            money = 10;
            pocket_money = pocket_money + money;
            PlayerPrefs.SetInt("cash", pocket_money);
            Debug.Log(PlayerPrefs.GetInt("cash"));
            increment2.text = "+" + money.ToString();
            increment2.gameObject.SetActive(true);
            // As in the animal case, the collider is handed to resume, which untags it again and
            // releases isPoleHit.
            colHit = standingCivilianHit;
            StartCoroutine("resume");
            standingCivilianOutOfReach = true;
        }
    }
}
