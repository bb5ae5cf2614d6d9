// Stand-in of the Unity engine's own part, not Unity's code: the scenes, the game clock, the
// messages sent to scripts by name, the mouse and the 2D triggers. Unity plays this part for the
// scripts; here the host (example/ or tests/) calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Game seconds that one frame takes.
		/// </summary>
		public const float Step = 0.02f;
		/// <summary>
		/// Where what a player would see or hear is printed, one line each with the game time.
		/// </summary>
		public static TextWriter Output = Console.Out;
		public static float time => frame * Step;
		public static IReadOnlyList<GameObject> Objects => objects;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static string loaded, pending;
		static int frame;
		static bool building;
		static GameObject held;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour behaviour, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly List<(GameObject target, string kind, float start, float duration, Action<float> apply)> tweens = new List<(GameObject, string, float, float, Action<float>)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Registers the code that builds a scene, as a scene file would hold it.
		/// </summary>
		public static void Register(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Destroys the current objects, builds the named scene and wakes its active objects.
		/// Application.LoadLevel comes here at the end of the frame.
		/// </summary>
		public static void Load(string name)
		{
			pending = null;
			if (!scenes.ContainsKey(name))
			{
				Print("no level named " + name);
				return;
			}
			objects = new List<GameObject>();
			invokes.Clear();
			routines.Clear();
			tweens.Clear();
			touching.Clear();
			held = null;
			loaded = name;
			building = true;
			scenes[name]();
			building = false;
			Print("level " + name + " loaded");
			foreach (GameObject go in objects.Where(go => go.transform.parent == null).ToList())
			{
				if (go.activeSelf)
				{
					Wake(go);
				}
			}
		}

		/// <summary>
		/// Runs frames at the fixed step until the given game seconds have passed.
		/// </summary>
		public static void Advance(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
			{
				Frame();
			}
		}

		/// <summary>
		/// Presses the mouse on an object: it reaches the object only when it is active and its
		/// Collider2D is enabled.
		/// </summary>
		public static bool Press(GameObject go)
		{
			Collider2D collider = go.GetComponent<Collider2D>();
			if (!go.activeInHierarchy || collider == null || !collider.enabled)
			{
				return false;
			}
			Move(go.transform.position);
			held = go;
			Send(go, "OnMouseDown");
			return true;
		}

		/// <summary>
		/// Moves the mouse over a world point; a held object gets OnMouseDrag each frame.
		/// </summary>
		public static void Move(Vector3 world)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
		}

		public static void Release()
		{
			GameObject go = held;
			held = null;
			if (go != null)
			{
				Send(go, "OnMouseUp");
			}
		}

		/// <summary>
		/// Sends a message by name to every script on an active object, as SendMessage does.
		/// </summary>
		public static void Send(GameObject go, string method, params object[] args)
		{
			if (go.activeInHierarchy)
			{
				foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
				{
					Call(behaviour, method, args);
				}
			}
		}

		public static void Print(string what)
		{
			Output.WriteLine(time.ToString("0.00", CultureInfo.InvariantCulture).PadLeft(7) + "s " + what);
		}

		internal static void Schedule(MonoBehaviour behaviour, string method, float delay)
		{
			invokes.Add((behaviour, method, time + delay));
		}

		/// <summary>
		/// Runs a coroutine up to its first yield, then resumes it after its WaitForSeconds, or
		/// at the next frame.
		/// </summary>
		internal static void Resume(MonoBehaviour behaviour, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add((behaviour, routine, time + (wait != null ? wait.seconds : Step / 2)));
			}
		}

		/// <summary>
		/// Starts a tween, replacing one of the same kind on the same object, as iTween does; a
		/// duration of 0 applies the end value at once.
		/// </summary>
		internal static void Tween(GameObject target, string kind, float duration, Action<float> apply)
		{
			tweens.RemoveAll(t => t.target == target && t.kind == kind);
			if (duration <= 0f)
			{
				apply(1f);
				return;
			}
			tweens.Add((target, kind, time, duration, apply));
		}

		/// <summary>
		/// Awake for the scripts of an object that has just become active, and of its active
		/// children; each script wakes once.
		/// </summary>
		internal static void Wake(GameObject go)
		{
			if (building)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (Transform child in go.transform)
			{
				if (child.gameObject.activeSelf)
				{
					Wake(child.gameObject);
				}
			}
		}

		static void Frame()
		{
			frame++;
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			if (held != null)
			{
				Send(held, "OnMouseDrag");
			}
			Triggers();
			foreach (MonoBehaviour behaviour in Running())
			{
				if (behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			float now = time + 0.0001f;
			foreach (var invoke in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(invoke);
				Call(invoke.behaviour, invoke.method);
			}
			foreach (var routine in routines.Where(r => r.due <= now).ToList())
			{
				routines.Remove(routine);
				Resume(routine.behaviour, routine.routine);
			}
			foreach (var tween in tweens.ToList())
			{
				float done = Math.Min(1f, (time - tween.start) / tween.duration);
				tween.apply(done);
				if (done >= 1f)
				{
					tweens.Remove(tween);
				}
			}
			if (pending != null)
			{
				Load(pending);
			}
		}

		static List<MonoBehaviour> Running()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>())
				.Where(b => b.awoken && b.enabled).ToList();
		}

		/// <summary>
		/// Two enabled colliders of active objects, one of them with a Rigidbody2D, touch while
		/// their centres are within the sum of their radii: OnTriggerEnter2D goes to both once,
		/// then OnTriggerStay2D each frame while they still touch.
		/// </summary>
		static void Triggers()
		{
			var colliders = objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Collider2D>())
				.Where(c => c != null && c.enabled).Select(c => (c, body: c.GetComponent<Rigidbody2D>() != null)).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i].c, b = colliders[j].c;
					Vector3 gap = a.transform.position - b.transform.position;
					if ((colliders[i].body || colliders[j].body) && gap.x * gap.x + gap.y * gap.y <= (a.radius + b.radius) * (a.radius + b.radius))
					{
						now.Add((a, b));
					}
				}
			}
			foreach (var (a, b) in now)
			{
				string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Send(a.gameObject, message, b);
				Send(b.gameObject, message, a);
			}
			touching = now;
		}

		static void Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			if (!methods.TryGetValue((behaviour.GetType(), name), out MethodInfo method))
			{
				method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(behaviour.GetType(), name)] = method;
			}
			if (method == null)
			{
				return;
			}
			if (method.GetParameters().Length != args.Length)
			{
				Print("error: " + behaviour.GetType().Name + "." + name + " takes " + method.GetParameters().Length + " arguments");
				return;
			}
			try
			{
				method.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Print("error in " + behaviour.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}
	}
}
