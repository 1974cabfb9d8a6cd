// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Analytics): only the
// members the scripts call, and the few a host program needs to play the engine's part. The
// console is the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Does nothing here, since no scene is ever loaded; in Unity it keeps the object alive
		/// when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {}

		/// <summary>
		/// Only prints, and the object and its components stay in use; Unity removes the object at
		/// the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) { Console.WriteLine (obj.name + " destroyed"); }
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) { this.name = name; }

		public void SetActive (bool value)
		{
			activeSelf = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType))
					AddComponent (required.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public void SendMessage (string methodName)
		{
			// A name that no component has is silently ignored here, whereas Unity's default
			// SendMessage logs an error when nothing receives it.
			foreach (Component component in components.ToList ())
				Call (component, methodName);
		}

		// Calls the first parameterless method of that name, private or on a base class.
		static void Call (Component component, string methodName)
		{
			for (Type type = component.GetType (); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public
					| BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (component, null);
					return;
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		// Runs the routine through at once: nothing that it yields waits.
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) { this.type = type; }
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {}
	}

	public class AudioClip : Object {}

	public class Sprite : Object {}

	public class AudioSource : Component {
		public float volume = 1;

		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("sound " + clip.name + " at volume " + volume); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }

		public static void LogError (object message) { Console.WriteLine ("error: " + message); }
	}

	public enum KeyCode { Escape }

	public static class Input {
		// The keys the host has set down for this frame.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
	}

	public static class Application {
		public static event Action quitting;

		/// <summary>
		/// Only raises quitting, and the process keeps running; in a Unity player the application
		/// also shuts down.
		/// </summary>
		public static void Quit () { quitting?.Invoke (); }
	}

	// Kept in a file in the working directory, so that values outlast a run.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists (path)
			? File.ReadAllLines (path).Select (line => line.Split ('=', 2)).ToDictionary (p => p [0], p => p [1])
			: new Dictionary<string, string> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out string value) ? int.Parse (value) : defaultValue;
		}

		public static void SetInt (string key, int value) { SetString (key, value.ToString ()); }

		public static string GetString (string key, string defaultValue = "")
		{
			return values.TryGetValue (key, out string value) ? value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			// Every set rewrites the whole file at once, whereas Unity writes to disk only on Save
			// or when the application quits.
			File.WriteAllLines (path, values.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			File.Delete (path);
		}
	}

	public class LocalUser {
		public bool authenticated;

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			callback (true);
		}
	}

	public static class Social {
		public static readonly LocalUser localUser = new LocalUser ();
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		string value;

		public string text {
			get { return value; }
			set { this.value = value; Console.WriteLine (name + ": " + value); }
		}
	}

	public class Image : Component {
		Sprite value;

		public Sprite sprite {
			get { return value; }
			set { this.value = value; Console.WriteLine (name + ": " + value.name); }
		}
	}
}

namespace UnityEngine.Analytics {

	public static class Analytics {
		public static void CustomEvent (string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine ("analytics event " + customEventName);
		}
	}
}
