using UnityEngine;
using UnityEngine.UI;

// Triggers the running animals and the guards' shooting state when the
// selected player comes close.
public class distance4 : MonoBehaviour {

	// Distances between the animals / guards and the player.
	float goatDistance;
	float lionDistance;
	float guardDistance;
	float goat2Distance;
	float guard2Distance;
	float distnce10;

	// Indicators that the animals have been triggered.
	bool isGoatTriggered;
	bool isLionTriggered;
	bool isGoat2Triggered;

	// Signs shown while a guard is shooting.
	public Image bolld_src;
	public Image bolld_src2;

	// Target is selected from the list of predefined animals.
	public GameObject target;

	// Shooting audio effects of the guards.
	public AudioSource audio;
	public AudioSource audio2;

	public static bool isGuard2Killed = false;
	public static bool isGuardKilled = false;
	public float id;

	// Read by the health script to drain the health bar.
	public static bool health_check = false;
	public static bool health_check2 = false;
	public static bool check1 = false;
	public GameObject[] animals;

	void Start () {

		// Getting the selected target id.
		id = PlayerPrefs.GetInt ("animals");

		if (id == 0) {
			target = animals [0];
		}

		if (id ==1) {
			target = animals [1];
		}

		if (id == 2) {
			target = animals [2];
		}
	}

	void Update () {

		// Getting the distance of the goat and the lion to the player.
		goatDistance = Vector3.Distance (GameObject.Find ("goat11").transform.position, target.transform.position);
		lionDistance = Vector3.Distance (GameObject.Find ("LION").transform.position, target.transform.position);

		if (Application.loadedLevel != 4 && Application.loadedLevel != 5) {
			goat2Distance = Vector3.Distance (GameObject.Find ("goat12").transform.position, target.transform.position);
		}

		if (Application.loadedLevel != 4 && Application.loadedLevel != 5 && Application.loadedLevel != 6) {

			// Getting distance of guard2 to the player.
			guard2Distance = Vector3.Distance (GameObject.Find ("guard2").transform.position, target.transform.position);

			// Check whether player is in shooting distance.
			if (guard2Distance <= 38) {

				if (isGuard2Killed == false) {

					// Looking at the target.
					Quaternion lookRotation = Quaternion.LookRotation (target.transform.position - GameObject.Find ("guard2").transform.position);
					GameObject.Find ("guard2").transform.rotation = Quaternion.Slerp (GameObject.Find ("guard2").transform.rotation, lookRotation, Time.deltaTime * 6f);

					// Triggering shooting animation.
					GameObject.Find ("guard2").GetComponent<Animation> ().Play ("shoot");
					GameObject.Find ("guard2").GetComponent<health> ().enabled = true;

					// Stopping ambient sounds and playing shooting sounds.
					GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = false;
					audio2.GetComponent<AudioSource> ().enabled = true;

					// Showing the shooting sign.
					bolld_src2.GetComponent<Image> ().enabled = true;
					health_check2 = true;
				}

			} else if (guard2Distance >= 38) { // Returning back to waiting state.

				GameObject.Find ("guard2").GetComponent<Animation> ().Play ("idle");
				GameObject.Find ("guard2").GetComponent<health> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = true;
				audio2.GetComponent<AudioSource> ().enabled = false;

				// Hiding the shooting sign.
				bolld_src2.GetComponent<Image> ().enabled = false;
				health_check2 = false;
			}
		}

		if (Application.loadedLevel != 4) {
			// Getting the distance of the first guard.
			guardDistance = Vector3.Distance (GameObject.Find ("guard").transform.position, target.transform.position);
		}

		// Triggering the goat once.
		if (goatDistance <= 24 && isGoatTriggered == false) {

			GameObject.Find ("goat11").transform.gameObject.GetComponent<hoMove> ().enabled = true;
			GameObject.Find ("goat11").transform.gameObject.animation.CrossFade ("walk");
			isGoatTriggered = true;
		}

		// Triggering the lion once.
		if (lionDistance <= 27 && isLionTriggered == false) {

			GameObject.Find ("LION").transform.gameObject.GetComponent<hoMove> ().enabled = true;
			GameObject.Find ("LION").transform.gameObject.animation.CrossFade ("run");
			isLionTriggered = true;
		}

		// Triggering the second goat once.
		if (Application.loadedLevel != 4 && Application.loadedLevel != 5 && goat2Distance <= 30 && isGoat2Triggered == false) {

			GameObject.Find ("goat12").transform.gameObject.GetComponent<hoMove> ().enabled = true;
			GameObject.Find ("goat12").transform.gameObject.animation.CrossFade ("walk");
			isGoat2Triggered = true;
		}

		if (Application.loadedLevel != 4) {

			// Checking whether player is in shooting distance of the first guard.
			if (guardDistance <= 20) {

				if (isGuardKilled == false) {

					// Target the player and play the shooting effects.
					Quaternion lookRotation = Quaternion.LookRotation (target.transform.position - GameObject.Find ("guard").transform.position);
					GameObject.Find ("guard").transform.rotation = Quaternion.Slerp (GameObject.Find ("guard").transform.rotation, lookRotation, Time.deltaTime * 6f);

					GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = false;
					audio.GetComponent<AudioSource> ().enabled = true;

					GameObject.Find ("guard").GetComponent<Animation> ().Play ("shoot");
					GameObject.Find ("guard").GetComponent<health> ().enabled = true;

					bolld_src.GetComponent<Image> ().enabled = true;
					health_check = true;
				}

			} else if (guardDistance >= 20) { // Guard should not shoot.

				GameObject.Find ("guard").GetComponent<Animation> ().Play ("idle");
				GameObject.Find ("guard").GetComponent<health> ().enabled = false;
				if (health_check2 == false) { // The ambient sound stays off while guard2 shoots.
					GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = true;
				}
				audio.GetComponent<AudioSource> ().enabled = false;

				bolld_src.GetComponent<Image> ().enabled = false;
				health_check = false;
			}
		}
	}
}
