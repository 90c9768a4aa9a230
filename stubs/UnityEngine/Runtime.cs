// Stand-in for Unity's runtime services: Time, Input, Application, PlayerPrefs, Debug,
// Resources, GUI, Physics and WaitForSeconds, with only the members the game's scripts call.
// The host sets the input through Engine; there is no screen, so the pointer's position is the
// world point it is aimed at.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime => 0.02f;
		/// <summary>Scaled time since the start: it stands still while timeScale is 0.</summary>
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		Escape,
		LeftArrow,
		RightArrow,
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		internal static void Clear()
		{
			down.Clear();
			held.Clear();
			up.Clear();
			mouseDown = false;
		}
	}

	public enum RuntimePlatform
	{
		Android,
	}

	public static class Application
	{
		public static int loadedLevel => Engine.LoadedLevel;
		public static RuntimePlatform platform => RuntimePlatform.Android;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.SceneCount)
			{
				Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.RequestLoad(index);
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.SceneIndex(name);
			if (index == -1)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.RequestLoad(index);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerPrefs.Save();
			Engine.HasQuit = true;
		}

		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	/// <summary>Integers by key, written to the host's file on Save (Application.Quit calls it).</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
		internal static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;

		public static void Save()
		{
			if (file != null)
			{
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Write(message?.ToString());
		public static void LogError(object message) => Engine.Write("Error: " + message);
	}

	public static class Resources
	{
		/// <summary>Finds a file of that name in the Resources folder shipped beside the game, else null.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists(folder) && Directory.EnumerateFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == path);
			return found ? new T { name = path } : null;
		}
	}

	public static class GUI
	{
		internal static string pressed;
		internal static float? slider;

		public static bool Button(Rect position, string text) => text == pressed;

		public static void Label(Rect position, string text)
		{
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) =>
			slider is float set ? Mathf.Clamp(set, leftValue, rightValue) : value;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest sphere collider, trigger or not, that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (var collider in Engine.LiveColliders())
			{
				var toCentre = collider.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float miss = toCentre.sqrMagnitude - along * along;
				float radius = collider.radius * collider.radius;
				if (miss > radius || along + MathF.Sqrt(radius - miss) < 0)
				{
					continue;
				}
				float distance = Math.Max(0, along - MathF.Sqrt(radius - miss));
				if (distance < nearest)
				{
					nearest = distance;
					hitInfo = new RaycastHit { collider = collider };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
