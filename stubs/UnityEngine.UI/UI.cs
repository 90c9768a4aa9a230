// Stand-in for Unity's UI package (UnityEngine.UI): Text, Image, Button and Slider, with only
// what the game's scripts use and a Button.onClick that the scenes wire as Unity's would.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
		public Sprite overrideSprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public Image image => GetComponent<Image>();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) => listeners.Add(call);

			/// <summary>Runs every listener; an exception is logged and the rest still run.</summary>
			public void Invoke()
			{
				foreach (var call in listeners)
				{
					try
					{
						call();
					}
					catch (Exception e)
					{
						Debug.LogError(e.GetType().Name + ": " + e.Message);
					}
				}
			}
		}
	}

	public class Slider : Behaviour
	{
		float current;

		public float minValue;
		public float maxValue = 1;

		public float value
		{
			get => current;
			set => current = Mathf.Clamp(value, minValue, maxValue);
		}
	}
}
