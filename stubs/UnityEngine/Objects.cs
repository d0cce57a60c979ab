// Stand-in for the Unity engine: objects, components and behaviours, and the assets they hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A new active object named after the original; its components are not copied.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj, float t)
		{
			// Given a component, this stub removes nothing, since only GameObjects sit in
			// Engine.Scene; Unity destroys the component.
			Engine.Later (t, null, () => Engine.Scene.Remove (obj as GameObject));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Scene.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
			// behaviours.
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public AudioSource audio => GetComponent<AudioSource> ();

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls a message method by name, as Unity does, if this behaviour still runs.</summary>
		internal void Send (string message)
		{
			var method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null && enabled && gameObject.activeInHierarchy)
				((Action)method.CreateDelegate (typeof (Action), this)) ();
		}

		public void Invoke (string methodName, float time)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			// A missing method name throws here, unlike Unity, which logs an error and goes on.
			Engine.Later (time, this, (Action)method.CreateDelegate (typeof (Action), this));
		}

		/// <summary>Runs to the first yield at once, then a step a frame.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.Run (this, routine);
			return new Coroutine ();
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A world position that ignores parent; unlike Unity, moving a parent here leaves its
		/// children where they are.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
		public Transform parent;

		/// <summary>Degrees, 0 to 360.</summary>
		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler (value);
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 position {
			get => transform.position;
			set => transform.position = value;
		}
	}

	public class Coroutine
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;
		readonly int width;

		public Texture2D (int width, int height)
		{
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel (int x, int y, Color color)
		{
			pixels [y * width + x] = color;
		}

		/// <summary>Unity uploads the pixels to the graphics card here; there is none.</summary>
		public void Apply ()
		{
		}
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>Records what is heard instead of playing it.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot (AudioClip clip, float volume)
		{
			PlayClipAtPoint (clip, transform.position, volume);
		}

		public void Play ()
		{
			Engine.Events.Add ("music " + clip.name + " plays");
		}

		public void Pause ()
		{
			Engine.Events.Add ("music " + clip.name + " paused");
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume)
		{
			Engine.Events.Add (FormattableString.Invariant ($"heard {clip.name} at volume {volume}"));
		}
	}
}
