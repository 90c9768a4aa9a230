/*
 * Activates only the player whose index matches the saved "animals" preference, aims both joystick
 * axes at it, and after two seconds sets timeScale to 1.
 */
using UnityEngine;

public class helli_run : MonoBehaviour {

	public GameObject[] selected_player;
	public EasyJoystick playerJoyStick;
	int other;

	// Use this for initialization
	void Start () {
			
		Invoke ("ResetTimeScale", 2f);

		for (int i = 0; i < selected_player.Length; i++) {
			if (i == PlayerPrefs.GetInt ("animals")) {
				selected_player [i].SetActive (true);
				playerJoyStick.XAxisTransform = selected_player [i].transform;
				playerJoyStick.YAxisTransform = playerJoyStick.XAxisTransform;
			} else {
				selected_player [i].SetActive (false);
			}
		}
	}
	void ResetTimeScale () {
		Time.timeScale = 1;
	}
	// Update is called once per frame
	void Update () {
	}
}
