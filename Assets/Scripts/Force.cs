/*
 * On click, pushes the object backward and switches gravity on.
 */
using UnityEngine;

public class Force : MonoBehaviour {
		void OnMouseDown()
		{
				rigidbody.AddForce(-transform.forward*600);

				rigidbody.useGravity = true;
		
		} 

}
