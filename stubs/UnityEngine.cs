// Stand-in for the Unity 4 engine, not the engine: only the members that the game's scripts call, and Engine,
// the host's part that keeps the scene's objects, plays frames and reports contacts. It renders nothing, plays no
// sound and simulates no physics; components keep what they were last told to play or show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Removes the object from the scene list at once, and anything but a GameObject is left in
		/// place; Unity destroys at the end of the frame and also removes components.
		/// </summary>
		public static void Destroy(Object obj) { Engine.objects.Remove(obj as GameObject); }

		/// <summary>
		/// Each component is a shallow copy, so the copy's fields keep pointing at the source's
		/// objects, where Unity points references inside the copied object at the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original, copy = new GameObject(source.name) { tag = source.tag };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.awoken = script.started = false;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.active = true;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public List<Component> components = new List<Component>();
		bool isActive = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active
		{
			get { return isActive; }
			set
			{
				isActive = value;
				if (value) foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) script.Wake();
			}
		}

		public void SetActive(bool value) { active = value; }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (isActive && component is MonoBehaviour script) script.Wake();
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public new string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// The routine runs to its first yield at once, as in Unity. A yield of anything but
		/// WaitForSeconds can resume within the same frame, not the next frame as in Unity.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }

		/// <summary>
		/// Only public methods are found here; Unity also calls private Awake, Start, Update and
		/// trigger methods.
		/// </summary>
		internal void Send(string message, params object[] args)
		{
			var method = GetType().GetMethod(message);
			if (method != null && method.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
		}

		internal void Wake()
		{
			if (!awoken) { awoken = true; Send("Awake"); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	// A box of size around the object's position, in screen units: what a tap hits and what a contact reports.
	public class Collider : Component { public Vector2 size = new Vector2(1, 1); }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
	}

	public class Animation : Component
	{
		public AnimationClip clip;
		public string playing;
		public void Play() { playing = clip.name; }
		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation) { playing = animation; }
		public void Stop() { playing = null; }
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying = true;
		public AudioClip played;
		public void PlayOneShot(AudioClip clip) { played = clip; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component { public Material material = new Material(); }
	public class Material { public Vector2 mainTextureOffset; }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3 { x = v.x, y = v.y }; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 { public float x, y, z; }
	public struct Quaternion { }
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Transform transform; }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	public enum TouchPhase { Began, Ended }

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Screen points are world points: the camera looks straight at the scene.
	public class Camera
	{
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public static class Physics
	{
		/// <summary>
		/// Tests only the x and y distance to each active object's box, and the first such object
		/// in the list wins; Unity casts in 3D and reports the nearest hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject obj in Engine.objects)
			{
				Collider box = obj.GetComponent<Collider>();
				Vector3 at = obj.transform.position;
				if (obj.active && box != null && Math.Abs(ray.origin.x - at.x) * 2 <= box.size.x && Math.Abs(ray.origin.y - at.y) * 2 <= box.size.y)
				{
					hit.transform = obj.transform;
					return true;
				}
			}
			return false;
		}
	}

	public static class Time { public static float deltaTime, time, timeScale = 1; }

	// The host sets touches, mousePosition, mouseDown and mouseUp for the next frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object value) && value is string text ? text : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) && value is int number ? number : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	// Scene files are not written: whoever hosts the game sets up the objects of the level recorded here.
	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>
		/// Unlike Unity, this loads nothing, and the old objects stay until the host calls
		/// Engine.Clear.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	// The host's part, what the engine's loop and physics do.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static List<KeyValuePair<IEnumerator, float>> waiting = new List<KeyValuePair<IEnumerator, float>>();

		public static void Clear()
		{
			objects.Clear();
			waiting.Clear();
		}

		// One frame of the given seconds: Start where it is due, Update, then the coroutines whose wait is over.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Live().Where(s => !s.started))
			{
				script.started = true;
				script.Send("Start");
			}
			foreach (MonoBehaviour script in Live()) script.Send("Update");
			var due = waiting.FindAll(w => w.Value <= Time.time);
			waiting.RemoveAll(due.Contains);
			foreach (var w in due) Step(w.Key);
			Input.touches = new Touch[0];
			Input.mouseDown = Input.mouseUp = false;
		}

		// A frame with one touch on the object's position.
		public static void Touch(GameObject on, TouchPhase phase, float seconds)
		{
			Input.touches = new[] { new Touch { position = on.transform.position, phase = phase } };
			Frame(seconds);
		}

		public static void Enter(GameObject obj, GameObject other) { Contact(obj, "OnTriggerEnter", other); }
		public static void Exit(GameObject obj, GameObject other) { Contact(obj, "OnTriggerExit", other); }

		static void Contact(GameObject obj, string message, GameObject other)
		{
			foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList()) script.Send(message, other.GetComponent<Collider>());
		}

		internal static void Step(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waiting.Add(new KeyValuePair<IEnumerator, float>(routine, Time.time + (wait == null ? 0 : wait.seconds)));
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}
	}
}
