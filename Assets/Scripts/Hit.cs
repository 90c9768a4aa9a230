/*
 * Destroys the object on any collision harder than 25, first spawning the optional replacement at
 * its position and rotation.
 */
using UnityEngine;

public class Hit : MonoBehaviour 
{ 
	public GameObject DestroyedObject; 

	void OnCollisionEnter(Collision collision)

	{ 
		if (collision.impactForceSum.magnitude > 25)

		{ 
			DestroyIt();
		}
	}

	void DestroyIt()
	{ 
		if(DestroyedObject) 
		{ 
			Instantiate(DestroyedObject, transform.position, transform.rotation); 
		} 
		Destroy(gameObject); 
	} 
} 
