// Stand-in for Unity's built-in components that the game's scripts use: physics bodies and
// sphere colliders, Animation, Animator, AudioSource, Camera, Renderer and the text components,
// and the blank assets (AudioClip, Material, Sprite) that stand in for the art.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;

		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
			{
				velocity += force * Time.fixedDeltaTime / mass;
			}
		}
	}

	/// <summary>Every collider here is a sphere of this radius around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
	}

	public class ControllerColliderHit
	{
		internal ControllerColliderHit(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
	}

	public class Collision
	{
		internal Collision(Vector3 relativeVelocity)
		{
			impactForceSum = relativeVelocity;
		}

		public Vector3 impactForceSum { get; }
	}

	/// <summary>Keeps the clip last played or cross-faded to.</summary>
	public class Animation : Behaviour
	{
		public string playing { get; private set; }

		public void Play(string animation) => playing = animation;
		public void CrossFade(string animation) => playing = animation;
	}

	public class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

		public float speed { get; set; } = 1;
		public string state { get; private set; }

		public void Play(string stateName) => state = stateName;
		public void SetBool(string name, bool value) => bools[name] = value;

		public override string ToString() =>
			"animator" + (state == null ? "" : " " + state) + " speed " + speed + string.Concat(bools.Select(b => " " + b.Key + "=" + b.Value));
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (!clip)
			{
				Debug.LogError("PlayOneShot was called with a null AudioClip.");
			}
			else if (!enabled || !gameObject.activeInHierarchy)
			{
				Debug.Log("Can not play a disabled audio source");
			}
			else
			{
				Debug.Log("Sound " + clip.name + " played on " + name);
			}
		}

		public void Stop() => Debug.Log("Sound stopped on " + name);
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>With no screen, the position is the world point the pointer is aimed at.</summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, position - transform.position);
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
