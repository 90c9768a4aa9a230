/*
 * Lowers the slider by one unit per second of frame time and tints the Image two children below
 * it: yellow strictly between 70 and 80, green strictly between 60 and 70.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller : MonoBehaviour {
    public Slider hs;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	hs.value -= 1 * Time.deltaTime;
       Debug.Log("Slider Value = "+hs.value);
       // Both bounds are strict, so at exactly 70 or 80 neither branch runs and the previous color
       // stays.
       if(hs.value > 70 && hs.value <80 )
       {
           hs.transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().color = Color.yellow;
       }
       if (hs.value > 60 && hs.value < 70)
        {
            hs.transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().color = Color.green;
        }
    }
}
