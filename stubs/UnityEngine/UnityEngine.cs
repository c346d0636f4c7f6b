// Plain stand-in for the Unity engine, which is not rebuilt here: only the members the game's
// scripts call, so that they build and run outside Unity. The host (the example program or a
// test) does the engine's part: it sets Time and the input axes, sends the collision messages and
// calls ResumeCoroutines each frame. No scenes, physics integration or rendering.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}
		/// <summary>
		/// Interpolates from a to b; t is clamped to [0, 1].
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class GameObject {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		public GameObject () {
			transform = AddComponent<Transform> ();
		}
		public T AddComponent<T> () where T : Component, new() {
			var component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform {
			get { return gameObject.transform; }
		}
		/// <summary>
		/// The first component of that type on the same GameObject, or null.
		/// </summary>
		public Component GetComponent (Type type) {
			return gameObject.components.Find (type.IsInstanceOfType);
		}
		public T GetComponent<T> () where T : Component {
			return (T)GetComponent (typeof (T));
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		readonly List<Coroutine> coroutines = new List<Coroutine> ();
		/// <summary>
		/// Runs the routine to its first yield at once; ResumeCoroutines goes on with it.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			var coroutine = new Coroutine (routine);
			if (coroutine.Next ())
				coroutines.Add (coroutine);
			return coroutine;
		}
		/// <summary>
		/// The engine's part, called by the host each frame: resumes the routines whose wait has ended.
		/// </summary>
		public void ResumeCoroutines () {
			foreach (var coroutine in coroutines.ToArray ())
				if (Time.time >= coroutine.resumeAt && !coroutine.Next ())
					coroutines.Remove (coroutine);
		}
	}

	public sealed class Coroutine {
		readonly IEnumerator routine;
		internal float resumeAt;
		internal Coroutine (IEnumerator routine) {
			this.routine = routine;
		}
		// Steps the routine; a WaitForSeconds puts the next step off by its seconds, anything else
		// to the next frame.
		internal bool Next () {
			if (!routine.MoveNext ())
				return false;
			var wait = routine.Current as WaitForSeconds;
			resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
			return true;
		}
	}

	public sealed class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A sound; the game's sounds are missing art, so a clip is a blank placeholder with a name.
	/// </summary>
	public class AudioClip {
		public string name;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		/// <summary>
		/// Raised by Play with this source, so the host can see what is played.
		/// </summary>
		public event Action<AudioSource> played;
		public void Play () {
			played?.Invoke (this);
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public RequireComponent (Type type) {
		}
	}

	/// <summary>
	/// Engine time, set by the host each frame.
	/// </summary>
	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		/// <summary>
		/// The host's part: what the named axis reads from now on.
		/// </summary>
		public static void SetAxis (string name, float value) {
			axes[name] = value;
		}
		public static float GetAxis (string name) {
			return axes.TryGetValue (name, out var value) ? value : 0f;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		/// <summary>
		/// A whole number from min up to max, max excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}
