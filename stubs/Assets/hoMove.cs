// Stand-in for the asset-store path mover hoMove: while enabled and not paused it moves its
// object along its facing at its speed.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed = 1;
	bool paused;

	public void Pause() => paused = true;

	public void Resume() => paused = false;

	void Update()
	{
		if (!paused)
		{
			transform.position += transform.forward * speed * Time.deltaTime;
		}
	}
}
