/*
 * An on-screen GUI drives two copies of a bull model, a low-detail and a high-detail one, and
 * keeps both on the same animation, speed and material. Buttons step an animation index or a
 * three-entry material index, wrapping at both ends. Each animation step calls a refresh that
 * resets speed to 1, plays the named state on both Animators and updates the label. The slider
 * writes speed to both Animators only when its value changes. Switching models swaps which object
 * is active, then replays the current animation.
 */
using UnityEngine;

public class BullScene : MonoBehaviour
{
	public GameObject bullLow;
	public GameObject bullHigh;

	public GUIText animationText;

	public Material material0;
	public Material material1;
	public Material material2;

	private int animationIndex;
	/// <summary>
	/// Each entry must match an Animator state name on both models; the 15 entries give indices 0
	/// to 14.
	/// </summary>
	private string[] animations = new string[]{"BullIdle", "BullGrazing", "BullSitting", "BullSeatIdle", "BullRaising", "BullWalking",
		"BullWalkingTurnLeft", "BullWalkingTurnRight", "BullRunning", "BullRunningTurnLeft", "BullRunningTurnRight", "BullPreCharge",
		"BullCharging", "BullRodeo", "BullDeath"};
	private float animationSpeed = 1.0F;

	/// <summary>
	/// Start does not apply this index, so the renderers keep their scene material until a material
	/// button is pressed.
	/// </summary>
	private int materialIndex = 1;

	// Use this for initialization
	void Start ()
	{
		animationText.text = animations[0];
	}

	void OnGUI ()
	{
		if(GUI.Button(new Rect(10, 10, 150, 30), "Previous animation"))
		{
			PreviousAnimation();
		}
		else if(GUI.Button(new Rect(10, 50, 150, 30), "Next animation"))
		{
			NextAnimation();
		}

		GUI.Label(new Rect(10, 90, 120 , 20), "Animation Speed:");
		// The previous value is kept so the Animators are written only on frames where the slider
		// actually moved.
		float currentAnimationSpeed = animationSpeed;
		animationSpeed = GUI.HorizontalSlider(new Rect(10, 110, 150, 30), animationSpeed, 0.1f, 3.0f);

		if(animationSpeed != currentAnimationSpeed)
		{
			ChangeAnimationSpeed();
		}

		if(GUI.Button(new Rect(10, 170, 100, 30), "Normal"))
		{
			ChangeToHighPoly();
		}
		else if(GUI.Button(new Rect(10, 210, 100, 30), "Low Poly"))
		{
			ChangeToLowPoly();
		}

		if(GUI.Button(new Rect(10, 280, 150, 30), "Previous material"))
		{
			PreviousMaterial();
		}
		else if(GUI.Button(new Rect(10, 320, 150, 30), "Next material"))
		{
			NextMaterial();
		}
	}

	void PreviousAnimation ()
	{
		animationIndex --;
		// Wraps backwards, for example from 0 to -1, which becomes 14, the last animation.
		if(animationIndex < 0)
		{
			animationIndex = animations.Length - 1;
		}

		UpdateAnimation();
	}

	void NextAnimation ()
	{
		animationIndex ++;
		if(animationIndex > animations.Length - 1)
		{
			animationIndex = 0;
		}

		UpdateAnimation();
	}

	void UpdateAnimation ()
	{
		// Any change of animation returns speed to 1, and the slider shows 1.0 on the next OnGUI.
		animationSpeed = 1.0F;
		ChangeAnimationSpeed();

		string animationName = animations[animationIndex];
		animationText.text = animationName;

		bullLow.GetComponent<Animator>().Play(animationName);
		bullHigh.GetComponent<Animator>().Play(animationName);
	}

	void ChangeAnimationSpeed ()
	{
		bullLow.GetComponent<Animator>().speed = animationSpeed;
		bullHigh.GetComponent<Animator>().speed = animationSpeed;
	}

	void ChangeToHighPoly ()
	{
		bullLow.SetActive(false);
		bullHigh.SetActive(true);

		// Re-plays the current state from its start on the newly active model, which also resets
		// speed to 1.
		UpdateAnimation();
	}

	void ChangeToLowPoly ()
	{
		bullLow.SetActive(true);
		bullHigh.SetActive(false);

		UpdateAnimation();
		ChangeAnimationSpeed();
	}

	void PreviousMaterial ()
	{
		materialIndex --;
		if(materialIndex < 0)
		{
			materialIndex = 2;
		}

		UpdateMaterial();
		ChangeAnimationSpeed();
	}

	void NextMaterial ()
	{
		materialIndex ++;
		if(materialIndex > 2)
		{
			materialIndex = 0;
		}

		UpdateMaterial();
	}

	void UpdateMaterial ()
	{
		Material mat = null;
		// materialIndex is kept in 0 to 2 by the two step methods, so one of these cases always
		// sets mat.
		switch(materialIndex)
		{
		case 0:
			mat = material0;
			break;
		case 1:
			mat = material1;
			break;
		case 2:
			mat = material2;
			break;
		}

		// Each model must have a direct child named "bull" carrying the Renderer.
		bullLow.transform.FindChild("bull").GetComponent<Renderer>().material = mat;
		bullHigh.transform.FindChild("bull").GetComponent<Renderer>().material = mat;
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
