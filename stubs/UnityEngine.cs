// Stand-in for the Unity engine, with only the members that the scripts and the example call.
// It draws and plays nothing: what a player would see or hear is written as a line to standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// The delay is ignored and the object stops receiving messages at once, unlike Unity,
		/// which destroys it after the delay, at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj, float delay = 0) {
			obj.destroyed = true;
			Console.WriteLine ("destroyed " + obj.name);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return GameObject.all.Find (c => c is T && !c.gameObject.destroyed) as T;
		}

		/// <summary>
		/// Returns a blank object with no components, unlike Unity, which copies the original
		/// together with its components.
		/// </summary>
		public static Object Instantiate (Object original) {
			Console.WriteLine ("created " + original.name + "(Clone)");
			return new GameObject (original.name + "(Clone)");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject : Object {
		internal static List<Component> all = new List<Component> ();
		List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { name = name };
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { name = name, gameObject = this };
			components.Add (c);
			all.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find (c => c is T) as T;
		}

		/// <summary>
		/// Only prints and changes no state, unlike Unity, which turns the object on or off.
		/// </summary>
		public void SetActive (bool value) {
			Console.WriteLine ((value ? "shown " : "hidden ") + name);
		}

		// Calls the method on each component that has it, private ones included, as the engine does.
		public void SendMessage (string methodName, object value = null) {
			if (destroyed)
				return;
			foreach (var c in components) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (c, value == null ? null : new[] { Convert.ChangeType (value, m.GetParameters ()[0].ParameterType) });
			}
		}
	}

	public class Transform : Component {
		public Transform parent { set { Console.WriteLine (name + " under " + value.name); } }
		public Vector3 localPosition { set { Console.WriteLine (name + " at " + value); } }
		public Vector3 localScale { set { Console.WriteLine (name + " scaled " + value); } }
	}

	public record struct Vector3 (float x, float y, float z);

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for one run, unlike Unity, which keeps preferences between
		/// runs.
		/// </summary>
		static Dictionary<string, int> prefs = new Dictionary<string, int> ();

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static int GetInt (string key) {
			return prefs.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
			Console.WriteLine ("saved " + key + " = " + value);
		}
	}

	public static class Time {
		public static float timeScale { set { Console.WriteLine ("time scale " + value); } }
	}

	public static class Resources {
		// Prefabs are not written: a blank object named after the path stands in for each.
		public static Object Load (string path) {
			return new GameObject (path);
		}

		public static void UnloadUnusedAssets () {
		}
	}

	public static class Application {
		public static void Quit () {
			Console.WriteLine ("quit");
			Environment.Exit (0);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("opened " + url);
		}
	}

	public class AudioSource : Component {
		public void Play () {
			Console.WriteLine (name + " audio playing");
		}

		public void Stop () {
			Console.WriteLine (name + " audio stopped");
		}

		public void Pause () {
			Console.WriteLine (name + " audio paused");
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine (name + " plays " + clip.name + " once");
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite { set { Console.WriteLine (name + " shows " + value.name); } }
	}
}
