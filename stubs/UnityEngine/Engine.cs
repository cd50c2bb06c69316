// Stand-in for the Unity engine (not Unity): the frame loop that the host calls. It runs the
// scripts' messages in Unity's order, their coroutines and timers, and loads scenes through the
// loader that the host registers. Physics, drawing and sound are not simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;
		static string levelToLoad;

		/// <summary>Scaled time since the start, in seconds.</summary>
		internal static double time;

		/// <summary>Builds the objects of the named scene; set by the host.</summary>
		public static Action<string> loader;

		/// <summary>The GUI calls of the last frame, for the host to show.</summary>
		public static readonly List<GUI.Call> gui = new List<GUI.Call>();

		/// <summary>Empties the scene and clears what lives on across loads, for a new run.</summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			time = 0;
			levelToLoad = null;
			gui.Clear();
			Input.Reset();
		}

		/// <summary>Replaces the scene's objects by those the loader builds for name.</summary>
		public static void Load(string name)
		{
			Unload();
			Application.loadedLevelName = name;
			Console.WriteLine("load: " + name);
			if (loader != null) loader(name);
		}

		static void Unload()
		{
			foreach (var o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			routines.Clear();
		}

		internal static void RequestLoad(string name)
		{
			levelToLoad = name;
		}

		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>One frame of dt unscaled seconds, with the input the host has set for it.</summary>
		public static void Frame(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			time += Time.deltaTime;
			Input.BeginFrame();
			var live = Live().ToList();
			foreach (var b in live.Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (var b in live.Where(b => b.enabled && !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			if (Time.timeScale != 0) Each("FixedUpdate");
			Each("Update");
			foreach (var r in routines.ToList())
			{
				if (r.frame < frame && time + 1e-4 >= r.until && !Step(r)) routines.Remove(r);
			}
			foreach (var i in invokes.ToList())
			{
				if (time + 1e-4 < i.next) continue;
				i.next += i.rate;
				Call(i.owner, i.method);
			}
			Each("LateUpdate");
			gui.Clear();
			foreach (var b in Running())
			{
				GUI.rotation = 0;
				Call(b, "OnGUI");
			}
			Input.Clear();
			if (levelToLoad != null)
			{
				var name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Live().ToList().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy);
		}

		static void Each(string message)
		{
			foreach (var b in Running()) Call(b, message);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			var wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			r.until = wait == null ? 0 : time + wait.seconds;
			return true;
		}

		/// <summary>Calls a message by name, public or not, with value where the method takes one.</summary>
		internal static void Call(MonoBehaviour b, string message, object value = null)
		{
			var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, the error is logged and the frame goes on.
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
