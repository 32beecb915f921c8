// A stand-in for the Unity engine, with only what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		public static List<GameObject> scene = new List<GameObject> ();

		/// <summary>
		/// Instantiate returns nothing in this stub, unlike Unity, which returns the clone.
		/// Components here are shallow copies, so their reference fields still point where the
		/// original's did.
		/// </summary>
		public static void Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var g = new GameObject { name = original.name, tag = original.tag };
			g.transform.position = position;
			foreach (var c in original.parts) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = g;
				g.parts.Add (k);
			}
			scene.Add (g);
		}

		/// <summary>
		/// The object leaves the scene at once, unlike Unity, which destroys it only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy (GameObject g) => scene.Remove (g);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.parts.OfType<T> ().FirstOrDefault ();
	}

	public class MonoBehaviour : Component {
		bool started;

		/// <summary>
		/// Only non-public instance methods are looked up, so a public Start or Update never runs
		/// here, unlike Unity, which calls either.
		/// </summary>
		void Call (string n) => GetType ().GetMethod (n, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, null);

		public static void Frame (float dt) {
			Time.deltaTime = dt;
			foreach (var m in scene.SelectMany (g => g.parts).OfType<MonoBehaviour> ().ToArray ()) {
				if (!m.started)
					m.Call ("Start");
				m.started = true;
				m.Call ("Update");
			}
			Input.down.Clear ();
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform = new Transform ();
		public List<Component> parts = new List<Component> ();

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			parts.Add (c);
			return c;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where (g => g.tag == tag).ToArray ();
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString () => FormattableString.Invariant ($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type type) { }
	}

	public class Light : Component {
		public float intensity = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		float v = 1;
		public float volume { get { return v; } set { v = Math.Clamp (value, 0, 1); } }

		public void PlayOneShot (AudioClip clip) => Console.WriteLine (FormattableString.Invariant ($"{gameObject.name} plays {clip.name} at {v:F2}"));
	}

	public static class Input {
		public static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static void Press (int p, int b) {
			down.Add (KeyCode.JoystickButton0 + b);
			down.Add (KeyCode.JoystickButton0 + 20 * p + b);
		}

		public static bool GetKeyDown (KeyCode key) => down.Contains (key);
	}

	public enum KeyCode {
		JoystickButton0 = 330, JoystickButton2 = 332, JoystickButton3 = 333, Joystick1Button1 = 351
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Mathf {
		public static float Sqrt (float f) => (float)Math.Sqrt (f);
	}

	public static class Random {
		static System.Random r = new System.Random ();

		public static int Range (int min, int max) => r.Next (min, max);
	}
}
