// Stand-in for the Unity engine: time, input, the GUI, saved values and the application.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled game time in seconds.</summary>
		public static float time, deltaTime, timeScale = 1;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.key == key;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = new Color (1, 1, 1, 1);

		public static void DrawTexture (Rect position, Texture image)
		{
			Engine.Draws.Add ((position, image, color));
		}
	}

	/// <summary>Saved values, kept in memory for the run; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, float> values = new Dictionary<string, float> ();

		public static int GetInt (string key)
		{
			return (int)GetFloat (key);
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static float GetFloat (string key)
		{
			return values.GetValueOrDefault (key);
		}

		public static void SetFloat (string key, float value)
		{
			values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}
	}

	public class AsyncOperation
	{
		public float progress;
		internal int level;
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>Records the address; nothing is opened.</summary>
		public static void OpenURL (string url)
		{
			Engine.Events.Add ("opened " + url);
		}

		public static void Quit ()
		{
			Engine.Events.Add ("quit");
		}

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		/// <summary>Progress rises to 1 over a second of play, then the level loads.</summary>
		public static AsyncOperation LoadLevelAsync (int index)
		{
			return Engine.loading = new AsyncOperation { level = index };
		}
	}
}
