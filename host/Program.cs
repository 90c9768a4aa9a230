/*
 * Main points PlayerPrefs at a file and starts the requested scene. It then feeds each
 * standard-input line to Run until input ends or the engine has quit, and saves the prefs at the
 * end. Run takes the first word as the command and the rest as its argument, which it also splits
 * at its last space into a name and a final word for axis and call. The click and call commands do
 * their work inside an Engine.Frame callback, while show and prefs write to the writer passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start of the game. It does the engine host's part: registers and builds the scenes, runs
/// the frame loop, and turns the commands typed on standard input into the player's input. The
/// screen goes to standard output, the log to standard error.
/// </summary>
public static class Host
{
	/// <summary>
	/// Start is public and may run more than once; this flag keeps the scenes from being registered
	/// twice.
	/// </summary>
	static bool registered;

	public static void Main(string[] args)
	{
		Engine.UsePrefsFile("PlayerPrefs.txt");
		if (!Start(args.Length > 0 ? args[0] : null))
		{
			Environment.ExitCode = 1;
			return;
		}
		string line;
		// HasQuit is tested before ReadLine, so no further line is read once the engine has quit.
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			Run(line, Console.Out);
		}
		PlayerPrefs.Save();
	}

	/// <summary>Loads scene 0, or the scene named as the editor plays an opened scene, and runs its first frame.</summary>
	public static bool Start(string scene)
	{
		if (!registered)
		{
			Scenes.Register();
			registered = true;
		}
		// No argument means scene 0; SceneIndex gives -1 for a name it does not know, which makes
		// Main exit with code 1.
		int index = scene == null ? 0 : Engine.SceneIndex(scene);
		if (index == -1)
		{
			Say("no scene named " + scene);
			return false;
		}
		Engine.LoadNow(index);
		Engine.Frame();
		return true;
	}

	public static void Run(string line, TextWriter screen)
	{
		// Only the command word is split off: "axis Horizontal 0.5" gives "axis" and "Horizontal
		// 0.5".
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		string argument = words.Length > 1 ? words[1].Trim() : "";
		// Example: "Horizontal 0.5" gives name "Horizontal" and last "0.5"; with no space,
		// lastSpace is -1 and name and last are both the whole argument.
		int lastSpace = argument.LastIndexOf(' ');
		string name = lastSpace < 0 ? argument : argument.Substring(0, lastSpace);
		string last = argument.Substring(lastSpace + 1);
		switch (words[0])
		{
			case "wait":
				Number(argument, Engine.Wait);
				break;
			case "click":
				Click(argument);
				break;
			case "key":
				// The generic Enum.TryParse is case-sensitive here, so names must match KeyCode
				// exactly, such as RightArrow.
				if (Enum.TryParse(argument, out KeyCode key))
				{
					Engine.Key(key);
				}
				else
				{
					Say("no key named " + argument);
				}
				break;
			case "axis":
				Number(last, value => Engine.Axis(name, value));
				break;
			case "tap":
				var target = Find(argument);
				if (target)
				{
					Engine.Tap(target);
				}
				break;
			case "gui":
				Engine.Gui(argument);
				break;
			case "slider":
				Number(argument, Engine.Slider);
				break;
			case "call":
				// "call Player Jump" sends Jump to the active object named Player within a frame;
				// if Find fails it has already logged, and ?. skips the send.
				Engine.Frame(() => Find(name)?.SendMessage(last));
				break;
			case "show":
				Show(screen);
				break;
			case "prefs":
				foreach (var pref in Engine.Prefs)
				{
					screen.WriteLine(pref.Key + " " + pref.Value);
				}
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Say("unknown command: " + words[0]);
				break;
		}
	}

	static void Say(string message) => Console.Error.WriteLine(message);

	static void Number(string text, Action<float> use)
	{
		// Invariant culture, so "0.5" parses the same under any system locale.
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
		{
			use(value);
		}
		else
		{
			Say("not a number: " + text);
		}
	}

	static GameObject Find(string name)
	{
		var found = GameObject.Find(name);
		if (!found)
		{
			Say("no active object named " + name);
		}
		return found;
	}

	/// <summary>As Unity's Button: only an active, interactable button runs what its scene wired to onClick.</summary>
	static void Click(string name) => Engine.Frame(() =>
	{
		// Names repeat, such as Menu on three level panels, so the first active object carrying a
		// Button wins; same-named objects without one are passed over.
		var button = Engine.Objects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
		if (button == null)
		{
			Say("no active button named " + name);
		}
		else if (button.interactable && button.enabled)
		{
			button.onClick.Invoke();
		}
	});

	static void Show(TextWriter screen)
	{
		screen.WriteLine("scene " + Engine.LoadedLevelName + " (" + Engine.LoadedLevel + ") timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			var parts = new List<string> { Path(g.transform), "[" + g.tag + "]", g.transform.position.ToString() };
			// Compared as printed text, so tiny angles that print as zero are not listed.
			if (g.transform.eulerAngles.ToString() != Vector3.zero.ToString())
			{
				parts.Add("rotation " + g.transform.eulerAngles);
			}
			if (g.transform.localScale.x != 1)
			{
				parts.Add("scale x " + g.transform.localScale.x.ToString("F3", CultureInfo.InvariantCulture));
			}
			// Components that Describe does not handle give null and are dropped.
			parts.AddRange(g.GetComponents<Component>().Select(Describe).Where(d => d != null));
			screen.WriteLine(string.Join(" ", parts));
		}
	}

	static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;

	static string Describe(Component c)
	{
		string off = c is Behaviour b && !b.enabled ? " (off)" : "";
		switch (c)
		{
			case Text text:
				return Quote(text.text) + off;
			case TextMesh mesh:
				return Quote(mesh.text);
			case GUIText guiText:
				return Quote(guiText.text);
			case Image image:
				// overrideSprite is named in preference to sprite, and the color only when it
				// prints differently from white.
				return "image" + off + (image.overrideSprite ? " " + image.overrideSprite.name : image.sprite ? " " + image.sprite.name : "") + (image.color.ToString() == Color.white.ToString() ? "" : " " + image.color);
			case Button button:
				return button.interactable ? "button" : "button (not interactable)";
			case Slider slider:
				return "slider " + slider.value.ToString("F2", CultureInfo.InvariantCulture);
			case Animation animation:
				return animation.playing == null ? null : "animation " + animation.playing + off;
			case Animator animator:
				return animator + off;
			case Renderer renderer:
				return "material " + (renderer.material ? renderer.material.name : "none");
			case AudioSource _:
				return "audio" + off;
			default:
				return null;
		}
	}

	/// <summary>
	/// Newlines are escaped so each object stays on one output line; null text prints as two quote
	/// marks.
	/// </summary>
	static string Quote(string text) => "\"" + text?.Replace("\n", "\\n") + "\"";
}
