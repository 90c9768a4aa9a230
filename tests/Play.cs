using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh run of the game: every static field of the game and of the SDK
/// stand-ins back to its first value (as Unity reloads its scripts on Play), an empty world,
/// PlayerPrefs and log, then the scene loaded by the host. Commands go through the host.
/// </summary>
static class Play
{
	static readonly List<(FieldInfo field, object value)> firstValues = new[] { typeof(GameDialogs).Assembly, typeof(hoMove).Assembly }
		.SelectMany(a => a.GetTypes())
		.SelectMany(t => new[] { t, t.BaseType })
		.Where(t => t != null && !t.ContainsGenericParameters && t.Namespace != "UnityEngine" && t.Namespace != "System")
		.Distinct()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsInitOnly && !f.IsLiteral)
		.Select(f => (f, f.GetValue(null)))
		.ToList();

	/// <summary>Loads the scene with these PlayerPrefs, as a previous run would have left them.</summary>
	public static void Start(string scene, params (string key, int value)[] prefs)
	{
		foreach (var (field, value) in firstValues)
		{
			field.SetValue(null, value);
		}
		Engine.Reset();
		Engine.LogWriter = null;
		foreach (var (key, value) in prefs)
		{
			PlayerPrefs.SetInt(key, value);
		}
		Assert.True(Host.Start(scene));
	}

	public static string Run(params string[] commands)
	{
		var screen = new StringWriter();
		foreach (var command in commands)
		{
			Host.Run(command, screen);
		}
		return screen.ToString();
	}

	/// <summary>From level selection to level 1 as a player gets there, briefing read and Play pressed.</summary>
	public static void Level1()
	{
		Start("UILevelSelection");
		Run("click Level1", "click Next", "wait 6", "click ButtonPlay");
	}

	public static string Scene => Engine.LoadedLevelName;
	public static bool Active(string name) => GameObject.Find(name);
	public static bool Shown(string parent, string child) => GameObject.Find(parent).transform.FindChild(child).gameObject.activeSelf;
	public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
	public static string Text(string name) => Get<Text>(name).text;
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
	public static bool Logged(string line) => Engine.Log.Contains(line);
	public static bool NoErrors => !Engine.Log.Any(l => l.StartsWith("Error"));
}
