// Stand-in for the Unity engine: only what the scripts, the example and the tests call; no rendering,
// physics or sound. Engine.Frame is the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string identifier;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() { Console.WriteLine("Application.Quit"); Engine.quit = true; }
	}

	public static class Time
	{
		public static float time, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		// The shortest signed turn from current to target, in degrees between -180 and 180.
		public static float DeltaAngle(float current, float target)
		{
			float d = (target - current) % 360;
			return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
		}
	}

	public struct Vector3 { public float x, y, z; }

	public class AudioClip { }

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
	}

	public class Transform : Component { public Vector3 eulerAngles; }

	public class Collider : Component { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void PlayOneShot(AudioClip clip) { }
	}

	public class GameObject
	{
		internal static readonly List<GameObject> all = new();
		internal readonly List<Component> components = new();
		public string name, tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeSelf) Send(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		// OnEnable runs each time the object goes from inactive to active.
		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			if (value) foreach (var c in components.ToList()) Send(c, "OnEnable");
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToList()) Send(c, methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.activeSelf && g.tag == tag);

		// Messages are found by their exact name, private or public.
		internal static void Send(Component c, string message, params object[] args)
		{
			var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : args);
		}
	}

	public static class Engine
	{
		public static bool quit;
		static readonly List<(IEnumerator routine, float at)> waiting = new();

		// One frame: scaled time advances, Start runs before a behaviour's first Update, then due coroutines resume.
		public static void Frame(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			foreach (var b in Active().Where(b => !b.started)) { b.started = true; GameObject.Send(b, "Start"); }
			foreach (var b in Active()) GameObject.Send(b, "Update");
			foreach (var w in waiting.Where(w => Time.time >= w.at).ToList()) { waiting.Remove(w); Step(w.routine); }
		}

		static List<MonoBehaviour> Active() => GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Runs a coroutine up to its next yield; a WaitForSeconds holds it that long in scaled time.
		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext()) waiting.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		// Empties the scene and the engine's state, for a fresh test.
		public static void Reset()
		{
			GameObject.all.Clear();
			waiting.Clear();
			PlayerPrefs.ints.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Application.platform = default;
			quit = false;
		}
	}
}
