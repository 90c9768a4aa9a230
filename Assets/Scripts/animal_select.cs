/*
 * Activates the animal stored under the "animals" preference and sends its matching message to the
 * main camera and its ancestors; ids other than 0, 1 or 2 activate nothing.
 */
using UnityEngine;


public class animal_select : MonoBehaviour {

	public GameObject[] animal;
	public float id;
	public Transform target;
	public bool ispressed;

	void Start()
	{
		id = PlayerPrefs.GetInt ("animals");

		if (id == 0) {
			animal [0].SetActive(true);
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("Animal1");
		}

		if (id == 1) {
			animal [1].SetActive(true);
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("Animal2");
		}


		if (id == 2) {
			animal [2].SetActive(true);
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("Animal3");
		}

	}
void Update()
	{



	}


}
