// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: a plain replacement with
// only the members that the project's scripts, the other stand-ins and the example call. It has no
// renderer, physics or sound; Engine is the engine's own part (scenes, frames, messages, coroutines)
// that the host, the example or a test, drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Unity's null check: false when null or destroyed.
		public static bool operator true(Object o) { return o != null && !o.destroyed; }
		public static bool operator false(Object o) { return o == null || o.destroyed; }
		/// <summary>
		/// Unlike Unity, == and != are not overloaded and there is no implicit bool. A destroyed
		/// object still compares unequal to null; only if (o), !o and these operators treat it as
		/// gone.
		/// </summary>
		public static bool operator !(Object o) { return o == null || o.destroyed; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				Engine.behaviours.Add(behaviour);
				if (activeInHierarchy) Engine.Enable(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components) if (c is T) found.Add((T)c);
			foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Notify(!was);
		}

		// OnEnable or OnDisable on this object and each child whose activeInHierarchy changes with it.
		void Notify(bool active)
		{
			foreach (Component c in components.ToArray()) {
				MonoBehaviour behaviour = c as MonoBehaviour;
				if (behaviour == null || !behaviour.enabled) continue;
				if (active) Engine.Enable(behaviour); else Engine.Disable(behaviour);
			}
			foreach (Transform child in transform.children.ToArray()) if (child.gameObject.activeSelf) child.gameObject.Notify(active);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject o in Engine.objects) if (o.tag == tag && o.activeInHierarchy) return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return gameObject.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Unlike Unity, which returns a Coroutine, this returns nothing, so a caller keeps no
		/// handle to the routine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { owner = this, body = routine });
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Unlike Unity, there is no local space. Moving a parent does not move its children, and
		/// setting a parent changes no position.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		Vector3 angles;

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { angles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };
		}

		static float Wrap(float degrees) { return (degrees % 360 + 360) % 360; }

		public Vector3 eulerAngles { get { return angles; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		// The device side: this frame's touches.
		public static void SetTouches(params Touch[] frameTouches) { touches = frameTouches; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			if (!Engine.scenes.ContainsKey(name)) {
				Debug.LogError("Level '" + name + "' couldn't be loaded because it is not registered");
				return;
			}
			if (Engine.inFrame) Engine.pendingLevel = name; else Engine.Load(name);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		float HalfHeight(float depth) { return depth * (float)Math.Tan(fieldOfView * Math.PI / 360); }

		/// <summary>
		/// Only the camera's position and fieldOfView count. Unlike Unity, its rotation is ignored,
		/// as if the camera looked down +z.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = HalfHeight(p.z), w = h * Screen.width / Screen.height;
			return new Vector3(c.x + (2 * p.x / Screen.width - 1) * w, c.y + (2 * p.y / Screen.height - 1) * h, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float depth = p.z - c.z, h = HalfHeight(depth), w = h * Screen.width / Screen.height;
			return new Vector3(((p.x - c.x) / w + 1) / 2 * Screen.width, ((p.y - c.y) / h + 1) / 2 * Screen.height, depth);
		}
	}

	public class GUITexture : Behaviour
	{
		// The rectangle is localScale of the screen, centred on position read as viewport coordinates.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return Math.Abs(screenPosition.x - p.x * Screen.width) <= s.x * Screen.width / 2
				&& Math.Abs(screenPosition.y - p.y * Screen.height) <= s.y * Screen.height / 2;
		}
	}

	public class AudioSource : Behaviour
	{
		public int plays;
		/// <summary>
		/// Unlike Unity, no sound plays; the call only counts, and Device.Show prints the count.
		/// </summary>
		public void Play() { plays++; }
	}

	public class Animation : Behaviour
	{
		public string playing;
		/// <summary>
		/// Unlike Unity, no clip runs and the name is not checked against any clips; only the last
		/// name asked for is kept.
		/// </summary>
		public void Play(string clip) { playing = clip; }
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Renderer : Behaviour { }

	public class TextMesh : Component { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// The engine's own part: the scene registry, the frame loop, messages and coroutines.
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int resumeFrame;
		}

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static double time;
		static int frame;
		internal static bool inFrame;
		internal static string pendingLevel;

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		// Runs one frame: Start where due, Update, the coroutines that are due, LateUpdate.
		public static void Frame(float deltaTime)
		{
			inFrame = true;
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in behaviours.ToArray()) if (Live(b) && !b.started) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in behaviours.ToArray()) if (Live(b) && b.started) Send(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && frame >= r.resumeFrame && time + 1e-6 >= r.resumeAt) Step(r);
			foreach (MonoBehaviour b in behaviours.ToArray()) if (Live(b) && b.started) Send(b, "LateUpdate");
			inFrame = false;
			if (pendingLevel != null) {
				string name = pendingLevel;
				pendingLevel = null;
				Load(name);
			}
		}

		static bool Live(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		internal static void Load(string name)
		{
			foreach (MonoBehaviour b in behaviours.ToArray()) if (Live(b)) Disable(b);
			foreach (MonoBehaviour b in behaviours.ToArray()) Send(b, "OnDestroy");
			foreach (GameObject o in objects) {
				o.destroyed = true;
				foreach (Component c in o.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			scenes[name]();
		}

		internal static void Enable(MonoBehaviour b)
		{
			if (!b.awoken) {
				b.awoken = true;
				Send(b, "Awake");
			}
			Send(b, "OnEnable");
		}

		internal static void Disable(MonoBehaviour b)
		{
			Send(b, "OnDisable");
			routines.RemoveAll(r => r.owner == b);
		}

		// Runs a routine up to its next yield and books when it goes on.
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			try {
				if (!r.body.MoveNext()) return;
			} catch (Exception e) {
				Debug.LogError(e);
				return;
			}
			if (!r.owner.gameObject.activeInHierarchy) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = time + (wait != null ? wait.seconds : 0);
			r.resumeFrame = frame + 1;
			routines.Add(r);
		}

		// Messages are found by name, public or private, up the class chain.
		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo method;
			if (!messages.TryGetValue((b.GetType(), message), out method)) {
				for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(b.GetType(), message)] = method;
			}
			if (method == null) return;
			try {
				method.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}
	}
}
