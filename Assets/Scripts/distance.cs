using UnityEngine;
using UnityEngine.UI;

public class distance : MonoBehaviour
{
	public static float targetDistance;
	public GameObject target;
	public GameObject guard1;
	public Rigidbody bulletPrefab;
	public Image bolld_src;
	public float id;
	public static bool check = false;
	public GameObject[] animals;
	public static bool one;
	bool two = false;

	void Start ()
	{
		one = true;

		// Choosing the target based on the saved selection.
		id = PlayerPrefs.GetInt ("animals");

		if (id == 0) {
			target = animals [0];
		}

		if (id == 1) {
			target = animals [1];
		}

		if (id == 2) {
			target = animals [2];
		}
	}

	void Update ()
	{
		// Calculating the distance between the shooter and its target.
		targetDistance = Vector3.Distance (transform.position, target.transform.position);

		if (targetDistance <= 40) { // The target is close.

			// Looking at the target.
			Quaternion lookRotation = Quaternion.LookRotation(target.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6f);

			GetComponent<health> ().enabled = true;
			guard1.GetComponent<Animation> ().Play ("shoot");

			// Shutting the ambient sound and playing the shooter sound.
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = false;
			GetComponent<AudioSource> ().enabled = true;

			// Rendering the shooting sign.
			bolld_src.transform.GetComponent<Image> ().enabled = true;
			check = true;
		}

		if (targetDistance >= 40) { // The target is gone.

			guard1.GetComponent<Animation> ().Play ("idle");

			// Re-enabling the ambient sound, unless a guard is shooting.
			if (distance4.health_check == false && distance4.health_check2 == false) {
				GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().enabled = true;
			}
			GetComponent<health> ().enabled = false;
			GetComponent<AudioSource> ().enabled = false;
			bolld_src.transform.GetComponent<Image> ().enabled = false;
			check = false;
		}
	}
}
