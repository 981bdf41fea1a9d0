// A stand-in for the Unity engine, which doesn't run here: what the scripts call, and Engine's
// player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static float Distance (Vector3 a, Vector3 b) => N.Vector3.Distance (a, b);
		public static implicit operator N.Vector3 (Vector3 v) => new N.Vector3 (v.x, v.y, v.z);
		public static implicit operator Vector3 (N.Vector3 v) => new Vector3 (v.X, v.Y, v.Z);
	}

	public enum Space { Self }

	public class Object {
		/// <summary>
		/// Copies only the tag, position and rotation, so the clone has no components. Unity
		/// instead clones the whole object with its components and children.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy (Object obj) => Engine.doomed.Add (obj);
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform = new ();
		internal List<Component> components = new ();
		public GameObject () => Engine.scene.Add (this);
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray ()) component.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();
		internal void Call (string methodName, params object[] args) =>
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
	}

	public class Transform {
		const float Degree = MathF.PI / 180;
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public void LookAt (Vector3 point) {
			N.Vector3 forward = N.Vector3.Normalize ((N.Vector3)point - position);
			rotation = Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (forward.X, forward.Z), -MathF.Asin (forward.Y), 0);
		}
		public void Rotate (Vector3 eulers, Space relativeTo) {
			rotation *= Quaternion.CreateFromYawPitchRoll (eulers.y * Degree, eulers.x * Degree, eulers.z * Degree);
		}
		public void Translate (Vector3 translation) => position = N.Vector3.Transform (translation, rotation) + position;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Engine.routines.Add ((this, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}
		public void Invoke (string methodName, float time) => StartCoroutine (Later (methodName, time));
		IEnumerator Later (string methodName, float time) {
			yield return new WaitForSeconds (time);
			Call (methodName);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) { }
	}

	public class Sprite { }

	public class Collision2D {
		public GameObject gameObject;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Random {
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, time;
	}

	public static class Input {
		internal static string[] keys = { };
		/// <summary>
		/// A key counts as down on every frame it is listed, not only on the frame it is pressed as
		/// in Unity, and GetAxis gives a raw -1, 0 or 1 without Unity's smoothing.
		/// </summary>
		public static bool GetKeyDown (string name) => keys.Contains (name);
		// Only "Horizontal" is asked for.
		public static float GetAxis (string axisName) => (GetKeyDown ("right") ? 1 : 0) - (GetKeyDown ("left") ? 1 : 0);
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, unlike Unity, which keeps them on disk between runs.
		/// </summary>
		static Dictionary<string, object> saved = new ();
		public static int GetInt (string key) => saved.GetValueOrDefault (key) is int value ? value : 0;
		public static void SetInt (string key, int value) => saved[key] = value;
		public static float GetFloat (string key) => saved.GetValueOrDefault (key) is float value ? value : 0;
		public static void SetFloat (string key, float value) => saved[key] = value;
	}

	// Not Unity's own: its player loop.
	public static class Engine {
		public static List<GameObject> scene = new ();
		internal static List<Object> doomed = new ();
		internal static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new ();

		public static void Frame (float seconds, params string[] keys) {
			Input.keys = keys;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] scripts = scene.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
				script.started = true;
				script.Call ("Start");
			}
			foreach (MonoBehaviour script in scripts) script.Call ("Update");
			foreach (var due in routines.Where (r => r.due <= Time.time).ToArray ()) {
				routines.Remove (due);
				if (scene.Contains (due.owner.gameObject)) due.owner.StartCoroutine (due.routine);
			}
			// Only destroyed GameObjects leave the scene; destroying a component here does
			// nothing, unlike Unity, which removes it.
			foreach (Object obj in doomed) scene.Remove (obj as GameObject);
			doomed.Clear ();
		}
	}
}

namespace UnityEngine.UI {

	public class Image {
		public Sprite overrideSprite;
	}

	public class Button : Component {
		public Image image = new ();
	}
}
