using UnityEngine;

public class Force : MonoBehaviour {
public Force(){}
		void OnMouseDown()
		{
				rigidbody.AddForce(-transform.forward*600);

				rigidbody.useGravity = true;
		
		} 

}
