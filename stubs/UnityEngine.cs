// A plain stand-in for the Unity engine, not Unity itself: only the members the game's scripts call, and a small player loop (Scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	/// <summary>
	/// A settable field starting at 1280x800 here; Unity's Screen.width and height are read-only
	/// and report the real display.
	/// </summary>
	public static class Screen { public static int width = 1280, height = 800; }
	/// <summary>
	/// Frames here are a fixed 0.02 s, advanced by Scene.Play; in Unity both values are read-only
	/// and deltaTime follows the real frame rate.
	/// </summary>
	public static class Time { public static float time, deltaTime = 0.02f; }
	public static class AudioListener { public static float volume = 1; }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) => down && button == 0;
		// the host's click: seen by the next frame only
		public static void Click(Vector3 at) { mousePosition = at; down = true; }
	}

	public class Texture { public string name; public int width, height; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public class Collision { public GameObject gameObject; }
	[Flags] public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16, FreezeRotationZ = 64 }

	public class Transform
	{
		Vector3 local;
		public Transform parent;
		public Vector3 position
		{
			// Adds only the parent's position and ignores its rotation and scale, which Unity's
			// Transform applies.
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}
	}

	public class GameObject
	{
		public string name, tag;
		public bool active = true;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; Scene.objects.Add(this); }
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public static GameObject Find(string name) => Scene.objects.Find(o => o.active && o.name == name);
		public void SendMessage(string message, object value = null) { Deliver(new[] { this }, message, value); }
		public void BroadcastMessage(string message, object value = null)
		{
			Deliver(Scene.objects.Where(o => { for (Transform t = o.transform; t != null; t = t.parent) if (t == transform) return true; return false; }), message, value);
		}
		static void Deliver(IEnumerable<GameObject> to, string message, object value)
		{
			bool taken = false;
			foreach (MonoBehaviour b in to.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				taken |= b.Call(message, value);
			if (!taken) Debug.Log("SendMessage " + message + " has no receiver!");
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => gameObject.guiTexture;
	}

	public class Rigidbody : Component { public RigidbodyConstraints constraints; }

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class MonoBehaviour : Component
	{
		class Job { public float due, rate; public string invoke; public IEnumerator routine; }
		List<Job> jobs = new List<Job>();
		internal bool started;

		public void InvokeRepeating(string name, float delay, float rate) { jobs.Add(new Job { invoke = name, due = Time.time + delay, rate = rate }); }
		public void CancelInvoke(string name) { jobs.RemoveAll(j => j.invoke == name); }
		public void StartCoroutine(string name) { Call(name, null); }
		public void StartCoroutine(IEnumerator routine) { Resume(new Job { routine = routine }); }

		void Resume(Job j)
		{
			if (!j.routine.MoveNext()) return;
			WaitForSeconds wait = j.routine.Current as WaitForSeconds;
			j.due = Time.time + (wait == null ? 0 : wait.seconds);
			jobs.Add(j);
		}

		internal void RunJobs()
		{
			foreach (Job j in jobs.Where(j => j.due <= Time.time).ToList())
			{
				if (!jobs.Remove(j)) continue;
				if (j.routine != null) { Resume(j); continue; }
				j.due += j.rate;
				jobs.Add(j);
				Call(j.invoke, null);
			}
		}

		// calls the method of that name, public or not; one that returns IEnumerator runs as a coroutine
		internal bool Call(string name, object value)
		{
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return false;
			if (m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) StartCoroutine(routine);
			return true;
		}
	}

	// the player loop, and the scene it plays
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();

		// empties the scene, as loading a level does
		public static void Load() { objects.Clear(); }

		public static void Play(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--)
			{
				foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; b.Call("Start", null); }
				foreach (MonoBehaviour b in Live()) b.Call("Update", null);
				foreach (MonoBehaviour b in Live()) b.RunJobs();
				foreach (string m in new[] { "LateUpdate", "OnGUI" }) foreach (MonoBehaviour b in Live()) b.Call(m, null);
				Input.down = false;
				Time.time += Time.deltaTime;
			}
		}

		static List<MonoBehaviour> Live() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
	}
}
