/*
 * Once the selected animal comes within 30 units, enables the object's hoMove and crossfades to
 * its walk; nothing here disables it again.
 */
using UnityEngine;

public class distance2 : MonoBehaviour 
{

	float targetDistance;
	public GameObject target;
	public float id;
	public static bool check1 = false;
	public GameObject[] animals;

	void Start ()
	{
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

	void Update ()
	{

		targetDistance = Vector3.Distance (transform.position, target.transform.position);
		// The check repeats every frame while in range, re-enabling and re-crossfading each time.
		if (targetDistance <= 30) {

			transform.gameObject.GetComponent<hoMove> ().enabled = true;
			transform.gameObject.animation.CrossFade ("Move_Walk225");
		}
	}
}
