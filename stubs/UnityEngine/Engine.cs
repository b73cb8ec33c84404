// Stand-in for the game engine's player loop and its services (time, input, saved values, scene
// loading, the console). Engine, Input.SetTouches and Input.SetKeys are the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const double Tolerance = 1e-6;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static int frame;

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Frame()
		{
			frame++;
			// Every frame lasts exactly 1/60 s of game time, scaled by timeScale, unlike Unity,
			// whose deltaTime follows the real elapsed time.
			Time.deltaTime = Time.timeScale / 60;
			Time.now += Time.deltaTime;
			Time.unscaled += 1.0 / 60;
			Input.NextFrame();
			var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours)
				if (!behaviour.started && Live(behaviour)) {
					behaviour.started = true;
					// Only Start and Update are sent from here, unlike Unity, which also calls
					// Awake and OnEnable.
					Send(behaviour, "Start");
				}
			foreach (var behaviour in behaviours)
				if (behaviour.started && Live(behaviour))
					Send(behaviour, "Update");
			Resume();
			Contacts();
			foreach (var pair in doomed.ToList())
				if (Time.now + Tolerance >= pair.Value) {
					doomed.Remove(pair.Key);
					Remove(pair.Key);
				}
		}

		/// <summary>Runs frames until that much unscaled time has passed.</summary>
		public static void Run(float seconds)
		{
			for (var frames = (int)Math.Ceiling(seconds * 60 - 0.001); frames > 0; frames--)
				Frame();
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.gameObject.destroyed && behaviour.gameObject.active;
		}

		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.Invoke(behaviour, args) is IEnumerator routine)
				behaviour.StartCoroutine(routine);
		}

		/// <summary>Runs the routine up to its first yield and keeps it if it goes on.</summary>
		internal static Coroutine Begin(Coroutine routine)
		{
			if (routine.routine.MoveNext()) {
				var current = routine.routine.Current;
				routine.realtime = current is WaitForSecondsRealtime;
				routine.due = current is WaitForSeconds wait ? Time.now + wait.seconds
					: current is WaitForSecondsRealtime real ? Time.unscaled + real.seconds : -1;
				routine.frame = frame;
				routines.Add(routine);
			}
			return routine;
		}

		internal static void Stop(MonoBehaviour owner)
		{
			routines.RemoveAll(routine => routine.owner == owner);
		}

		static void Resume()
		{
			foreach (var routine in routines.ToList()) {
				var owner = routine.owner.gameObject;
				if (owner.destroyed || !owner.active)
					routines.Remove(routine);
				else if (routine.due < 0 ? routine.frame < frame : (routine.realtime ? Time.unscaled : Time.now) + Tolerance >= routine.due) {
					routines.Remove(routine);
					Begin(routine);
				}
			}
		}

		/// <summary>Sends OnTriggerEnter and OnTriggerExit for pairs of active boxes that start or stop to overlap.</summary>
		static void Contacts()
		{
			// Any two overlapping active boxes raise trigger messages here, unlike Unity, which
			// needs one collider marked as a trigger and a Rigidbody on one of the pair.
			var boxes = scene.Where(o => o.active).SelectMany(o => o.components).OfType<BoxCollider>().ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (var i = 0; i < boxes.Count; i++)
				for (var j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var pair in now.Where(pair => !touching.Contains(pair)).ToList())
				Touch(pair, "OnTriggerEnter");
			foreach (var pair in touching.Where(pair => !now.Contains(pair)).ToList())
				if (!pair.Item1.gameObject.destroyed && !pair.Item2.gameObject.destroyed && pair.Item1.gameObject.active && pair.Item2.gameObject.active)
					Touch(pair, "OnTriggerExit");
			touching = now;
		}

		static void Touch((BoxCollider, BoxCollider) pair, string message)
		{
			foreach (var behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, pair.Item2);
			foreach (var behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, pair.Item1);
		}

		internal static void Doom(GameObject target, float delay)
		{
			var due = Time.now + delay;
			if (!doomed.TryGetValue(target, out var earlier) || due < earlier)
				doomed[target] = due;
		}

		static void Remove(GameObject target)
		{
			target.transform.Adopt(null);
			foreach (var child in target.transform.children.ToList())
				Remove(child.gameObject);
			target.destroyed = true;
			scene.Remove(target);
		}

		/// <summary>Destroys every object of the scene.</summary>
		internal static void Clear()
		{
			foreach (var target in scene)
				target.destroyed = true;
			scene.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
		}
	}

	public static class Time
	{
		internal static double now, unscaled;

		public static float deltaTime { get; internal set; }

		public static float time { get { return (float)now; } }

		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	public static class Input
	{
		static Touch[] current = new Touch[0];
		static HashSet<string> held = new HashSet<string>(), previous = new HashSet<string>(), pressed = new HashSet<string>();

		public static int touchCount { get { return current.Length; } }

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		/// <summary>True in the first frame a key is held.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key.ToString().ToLowerInvariant());
		}

		/// <summary>Host side: the touches on the screen until changed.</summary>
		public static void SetTouches(params Touch[] touches)
		{
			current = touches;
		}

		/// <summary>Host side: the keys held until changed, by the names GetKey takes.</summary>
		public static void SetKeys(params string[] names)
		{
			held = new HashSet<string>(names);
		}

		internal static void NextFrame()
		{
			pressed = new HashSet<string>(held.Except(previous));
			previous = held;
		}
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Destroys every object of the scene and records the name.</summary>
		public static void LoadScene(string sceneName)
		{
			// Runs at once and builds none of the named scene's objects, unlike Unity, which loads
			// the scene's contents on a later frame.
			Engine.Clear();
			Application.loadedLevelName = sceneName;
		}
	}
}
