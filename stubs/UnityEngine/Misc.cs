// A plain stand-in for the Unity engine: input, log, coroutine waits, light, sound and on-screen text, only
// as far as the game's scripts and the example use them. It is not Unity and holds none of Unity's code.
// Sound stands in as text: a played clip prints "sound: <clip name>".
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();

		// True in the one frame a key was pressed.
		public static bool anyKeyDown => pressed.Count > 0;

		public static bool GetKeyDown(string name) => pressed.Contains(name);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log("log: " + message);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() => Host.Print("sound: " + clip.name);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.Audio
{
	// Music stands in as text: a snapshot's transition prints "music: <snapshot name>".
	public class AudioMixerSnapshot : Object
	{
		public void TransitionTo(float timeToReach) => Host.Print("music: " + name);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public float minValue = 0f, maxValue = 1f;
		float current;

		// Kept within minValue..maxValue.
		public float value
		{
			get => current;
			set => current = Math.Clamp(value, minValue, maxValue);
		}
	}
}
