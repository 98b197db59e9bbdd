// A plain stand-in for the Unity engine: the host's side, which Unity's player does in the real game. It
// keeps the scene, runs the frames, presses keys and prints. It is not Unity and holds none of Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		public static TextWriter Output = Console.Out;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<GameObject> dying = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static int frames;
		static string lastLine;

		public static IReadOnlyList<GameObject> Scene => scene;
		static float time => frames * Time.deltaTime;

		// The components of the scene's active objects.
		internal static IEnumerable<Component> Live() => scene.Where(g => g.activeSelf).SelectMany(g => g.components);

		// Ends the current scene and starts an empty one.
		public static void Reset()
		{
			foreach (var obj in scene)
				obj.gone = true;
			scene.Clear();
			dying.Clear();
			routines.Clear();
			contacts.Clear();
			Input.pressed.Clear();
			frames = 0;
			lastLine = null;
		}

		// An object kept out of the scene until instantiated.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		// The key counts as pressed in the next frame only.
		public static void Press(string key) => Input.pressed.Add(key);

		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0)
				foreach (var behaviour in fresh)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			Each("FixedUpdate");
			foreach (var body in Live().OfType<Rigidbody>().ToList())
				body.Step(Time.deltaTime);
			Triggers();
			Each("Update");
			foreach (var routine in routines.ToList())
				if (routine.owner && routine.frame < frames && time >= routine.until && routines.Contains(routine))
					Advance(routine);
			Each("LateUpdate");
			foreach (var obj in dying)
			{
				foreach (var behaviour in obj.components.OfType<MonoBehaviour>().ToList())
					Send(behaviour, "OnDestroy");
				obj.gone = true;
				scene.Remove(obj);
			}
			dying.Clear();
			Input.pressed.Clear();
			frames++;
		}

		public static void Print(string line)
		{
			Output.WriteLine(line);
			lastLine = line;
		}

		// A line repeated without a break is printed once.
		internal static void Log(string line)
		{
			if (line != lastLine)
				Print(line);
		}

		internal static void Destroy(GameObject obj)
		{
			if (obj && !dying.Contains(obj))
				dying.Add(obj);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Advance(routine);
		}

		internal static void StopCoroutine(IEnumerator steps) => routines.RemoveAll(r => r.steps == steps);

		internal static void StopAllCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		static void Advance(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = frames;
			routine.until = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}

		static List<MonoBehaviour> Behaviours() =>
			Live().OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

		static void Each(string message)
		{
			foreach (var behaviour in Behaviours())
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeSelf)
					Send(behaviour, message);
		}

		// Enabled boxes on active objects that overlap, one of the pair with a Rigidbody, tell every
		// behaviour of both objects.
		static void Triggers()
		{
			var boxes = Live().OfType<BoxCollider>().Where(c => c.enabled).ToList();
			var live = boxes.ToHashSet();
			var touching = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var pair = (boxes[i], boxes[j]);
					if (pair.Item1.gameObject == pair.Item2.gameObject || !pair.Item1.Overlaps(pair.Item2)
						|| pair.Item1.GetComponent<Rigidbody>() == null && pair.Item2.GetComponent<Rigidbody>() == null)
						continue;
					touching.Add(pair);
					Contact(pair, contacts.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
				}
			foreach (var pair in contacts)
				if (!touching.Contains(pair) && live.Contains(pair.Item1) && live.Contains(pair.Item2))
					Contact(pair, "OnTriggerExit");
			contacts = touching;
		}

		static void Contact((BoxCollider, BoxCollider) pair, string message)
		{
			foreach (var behaviour in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, pair.Item2);
			foreach (var behaviour in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(behaviour, message, pair.Item1);
		}

		// Unity's messages are private methods, found by name.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			var key = (behaviour.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
		}
	}
}
