// Stand-in for the asset-store on-screen joystick EasyJoystick: each frame it moves
// XAxisTransform along x by the Horizontal axis and YAxisTransform along z by the Vertical axis,
// times its speed and deltaTime.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public Transform XAxisTransform;
	public Transform YAxisTransform;
	public float speed = 1;

	void Update()
	{
		if (XAxisTransform)
		{
			XAxisTransform.position += new Vector3(Input.GetAxis("Horizontal") * speed * Time.deltaTime, 0, 0);
		}
		if (YAxisTransform)
		{
			YAxisTransform.position += new Vector3(0, 0, Input.GetAxis("Vertical") * speed * Time.deltaTime);
		}
	}
}
