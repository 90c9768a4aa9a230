// Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with only the members the game's scripts use. Engine.cs runs their frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>As in Unity, a destroyed object tests false and equals null.</summary>
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o && this == o;
		public override int GetHashCode() => base.GetHashCode();
		static bool IsNull(Object o) => (object)o == null || o.destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = ((GameObject)original).Clone(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				Engine.Destroy(gameObject);
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target) =>
			((target as GameObject) ?? ((Component)target).gameObject).persistent = true;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();

		internal virtual Component CloneTo(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour behaviour && behaviour.awoken && gameObject.activeInHierarchy)
				{
					Engine.Call(behaviour, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool live => awoken && enabled && gameObject.activeInHierarchy;

		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

		public void StartCoroutine(string methodName) =>
			Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName));

		public void Invoke(string methodName, float time)
		{
			if (Engine.FindMethod(GetType(), methodName) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message) => Debug.Log(message);

		internal override Component CloneTo(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CloneTo(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Animation animation => GetComponent<Animation>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls OnEnable or OnDisable on every awoken, enabled behaviour whose activity changes.</summary>
		public void SetActive(bool value)
		{
			var before = Behaviours().Where(b => b.live).ToList();
			activeSelf = value;
			foreach (var behaviour in Behaviours().Where(b => b.live != before.Contains(b)))
			{
				Engine.Call(behaviour, behaviour.live ? "OnEnable" : "OnDisable");
			}
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public void SendMessage(string methodName) => Deliver(methodName, new[] { this });

		public void SendMessageUpwards(string methodName)
		{
			var receivers = new List<GameObject>();
			for (var t = transform; t != null; t = t.parent)
			{
				receivers.Add(t.gameObject);
			}
			Deliver(methodName, receivers);
		}

		static void Deliver(string methodName, IEnumerable<GameObject> receivers)
		{
			bool received = false;
			foreach (var behaviour in receivers.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				received |= Engine.Send(behaviour, methodName);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal List<GameObject> Hierarchy() =>
			new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Hierarchy())).ToList();

		internal List<MonoBehaviour> Behaviours() => Hierarchy().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copy.components.AddRange(components.Where(c => !(c is Transform)).Select(c => c.CloneTo(copy)));
			foreach (var child in transform.children.ToList())
			{
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}

	/// <summary>Position and rotation are kept local to the parent; scale does not carry to children.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation *= Quaternion.Euler(xAngle, yAngle, zAngle);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		public Transform GetChild(int index) => children[index];

		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
	}
}
