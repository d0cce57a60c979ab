// Stand-in for the Unity engine: the frame loop, the scene and the record of what the player
// hears and sees, which Unity has and no script calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds the objects of a level; set by the host.</summary>
		public static Action<int> SceneBuilder;
		/// <summary>What was heard, opened, shared, shown as ads or quit, in order.</summary>
		public static readonly List<string> Events = new List<string> ();
		/// <summary>The GUI draws of the last frame.</summary>
		public static readonly List<(Rect rect, Texture texture, Color color)> Draws = new List<(Rect, Texture, Color)> ();
		public static readonly List<GameObject> Scene = new List<GameObject> ();

		internal static KeyCode key;
		internal static int pendingLevel = -1;
		internal static AsyncOperation loading;
		static readonly List<(float due, MonoBehaviour owner, Action act)> timers = new List<(float, MonoBehaviour, Action)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();

		internal static void Later (float delay, MonoBehaviour owner, Action act)
		{
			timers.Add ((Time.time + delay, owner, act));
		}

		internal static void Run (MonoBehaviour owner, IEnumerator routine)
		{
			coroutines.Add ((owner, routine));
		}

		static bool Alive (MonoBehaviour owner)
		{
			return owner == null || Scene.Contains (owner.gameObject);
		}

		/// <summary>One frame of step seconds, then what falls due in that time.</summary>
		public static void Step (float step = 0.05f)
		{
			var running = Scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			Time.deltaTime = step * Time.timeScale;
			foreach (var b in running.Where (b => !b.started)) {
				b.started = true;
				b.Send ("Start");
			}
			foreach (var b in running)
				b.Send ("Update");
			foreach (var b in running)
				b.Send ("FixedUpdate");
			Draws.Clear ();
			foreach (var b in running)
				b.Send ("OnGUI");
			Time.time += Time.deltaTime;
			foreach (var t in timers.Where (t => t.due <= Time.time + 0.0001f).OrderBy (t => t.due).ToList ())
				if (timers.Remove (t) && Alive (t.owner))
					t.act ();
			foreach (var c in coroutines.ToList ())
				if (!Alive (c.owner) || !c.routine.MoveNext ())
					coroutines.Remove (c);
			if (loading != null && (loading.progress = Math.Min (1, loading.progress + step)) == 1)
				pendingLevel = loading.level;
			if (pendingLevel >= 0)
				Load (pendingLevel);
		}

		/// <summary>A key pressed and let go within one frame.</summary>
		public static void Press (KeyCode pressed)
		{
			key = pressed;
			Step ();
			key = KeyCode.None;
		}

		/// <summary>Drops the scene with its Invokes and coroutines, then builds the level.</summary>
		public static void Load (int level)
		{
			Scene.Clear ();
			timers.Clear ();
			coroutines.Clear ();
			loading = null;
			pendingLevel = -1;
			Application.loadedLevel = level;
			SceneBuilder?.Invoke (level);
		}

		/// <summary>A fresh run for a test.</summary>
		public static void Reset ()
		{
			Load (0);
			Events.Clear ();
			Draws.Clear ();
			PlayerPrefs.values.Clear ();
			Time.time = 0;
			Time.timeScale = 1;
		}
	}
}
