using UnityEngine;
using UnityEngine.UI;

// Script triggers the bull's chase and the police officers' shooting state.
public class distance5 : MonoBehaviour {

	public GameObject target;
	public AudioSource audio3;

	private float bullDistance;
	private float policeOfficerDistance;
	private float policeDistance;

	public GameObject[] animals;
	public float id;

	public static bool health_check3 = false;
	public static bool health_check4 = false;
	public static bool isPoliceOfficerKilled = false;
	public static bool isPoliceKilled = false;

	// Shooter image.
	public Image bolld_src3;

	// Bull animation has been triggered before.
	bool isBullAnimationTriggered = false;

	void Start () {
		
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
	
	// Update is called once per frame
	void Update () {

		// Calculating distance between the bull and the police from the
		// target.
		bullDistance = Vector3.Distance (GameObject.Find ("Bull2").transform.position, target.transform.position);
		policeOfficerDistance = Vector3.Distance (GameObject.Find ("police_officer").transform.position, target.transform.position);

		// Checking whether distance is shorter to trigger the bull
		// animation and it has not been triggered before.
		if (bullDistance <= 30 && isBullAnimationTriggered == false) {

			// Triggering the bull object to show the chase.
			GameObject.Find ("Bull2").transform.gameObject.GetComponent<hoMove> ().enabled = true;
			GameObject.Find ("Bull2").transform.gameObject.animation.CrossFade ("walk");
			isBullAnimationTriggered = true;
		}

		// Checking whether Police is in shooting distance.
		if (policeOfficerDistance <= 36) {

			if (isPoliceOfficerKilled == false) {

				// Looking at the player.
				Quaternion lookRotation = Quaternion.LookRotation (target.transform.position - GameObject.Find ("police_officer").transform.position);
				GameObject.Find ("police_officer").transform.rotation = Quaternion.Slerp (GameObject.Find ("police_officer").transform.rotation, lookRotation, Time.deltaTime * 6f);

				// Triggering shooting animation.
				GameObject.Find ("police_officer").GetComponent<Animation> ().Play ("shoot");

				// Pausing the walk and enabling the health script.
				GameObject.Find ("police_officer").transform.gameObject.GetComponent<hoMove> ().Pause ();
				GameObject.Find ("police_officer").GetComponent<health> ().enabled = true;

				// Shutting down ambient sounds and music, and playing
				// shooting effects.
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = false;
				audio3.GetComponent<AudioSource>().enabled = true;

				// Showing sign for shooter.
				bolld_src3.transform.GetComponent<Image> ().enabled = true;

				health_check3 = true;
			}

		} else if (policeOfficerDistance >= 36 && GameObject.Find ("police_officer").tag == "shooter") { // Checking that Police is gone

			// Returning back to walking, cleaning from shooting
			// animation and effects.
			GameObject.Find ("police_officer").transform.gameObject.GetComponent<hoMove> ().Resume ();
			GameObject.Find ("police_officer").transform.gameObject.animation.CrossFade ("walk");
		
			GameObject.Find ("police_officer").GetComponent<health> ().enabled = false;

			// Starting ambient sounds (unless a guard is shooting) and effects and shutting down
			// shooting related effects.
			if (distance4.health_check == false && distance4.health_check2 == false) {
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = true;
			}
			audio3.GetComponent<AudioSource>().enabled = false;

			// Hiding sign of the shooter.
			bolld_src3.transform.GetComponent<Image> ().enabled = false;

			health_check3 = false;

		}

		// These levels have a second shooter.
		if (Application.loadedLevel == 12 || Application.loadedLevel == 13)
		{
			// Checking distance for the second shooter.
			policeDistance = Vector3.Distance (GameObject.Find ("Police").transform.position, target.transform.position);

			// Checking whether player is in shooting distance.
			if (policeDistance <= 30) {

				// Checking that shooter is not in shooting state.
				if (isPoliceKilled == false) {

					// Target the player.
					Quaternion lookRotation = Quaternion.LookRotation (target.transform.position - GameObject.Find ("Police").transform.position);
					GameObject.Find ("Police").transform.rotation = Quaternion.Slerp (GameObject.Find ("Police").transform.rotation, lookRotation, Time.deltaTime * 6f);

					// Triggering shooter animation.
					GameObject.Find ("Police").GetComponent<Animation> ().Play ("shoot");

					// Pausing the walk and enabling the health script.
					GameObject.Find ("Police").transform.gameObject.GetComponent<hoMove> ().Pause ();
					GameObject.Find ("Police").GetComponent<health> ().enabled = true;

					health_check4 = true;
				}

			} else if (policeDistance >= 30) { // Shooter is gone away from shooting distance.

				// Returning the shooter back to walking.
				GameObject.Find ("Police").transform.gameObject.GetComponent<hoMove> ().Resume ();
				GameObject.Find ("Police").transform.gameObject.animation.CrossFade ("Walk");
				GameObject.Find ("Police").GetComponent<health> ().enabled = false;
				health_check4 = false;

			}
		}
	}
}
