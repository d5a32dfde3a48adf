// Stand-in for the Unity engine: the engine's own part of running the scripts, called by the host
// (a program or a test) in place of the Unity player. One call runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The build's scene order, named by the host; a level's place in it is its build index.</summary>
		public static string[] scenes = new string[0];
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		/// <summary>A template for Instantiate: not in the scene, so it neither runs nor is found.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>The key is held from now on, and down for the next frame.</summary>
		public static void Press(string key) { Input.held.Add(key); Input.pressed.Add(key); }
		public static void Release(string key) { Input.held.Remove(key); }

		/// <summary>An empty scene at time 0 with no keys held.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			Input.held.Clear();
			Input.pressed.Clear();
			Input.acceleration = new Vector3();
			Time.time = Time.deltaTime = 0;
			pendingLevel = Application.loadedLevelName = null;
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			GameObject[] live = objects.ToArray();
			foreach (MonoBehaviour m in live.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(m => !m.started).ToArray())
			{
				m.started = true;
				m.Call("Awake", null);
				m.Call("Start", null);
			}
			foreach (MonoBehaviour m in live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
				m.Call("Update", null);
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frame && Time.time >= r.until && !r.owner.gameObject.destroyed)
				{
					routines.Remove(r);
					Resume(r);
				}
			}
			Input.pressed.Clear();
			if (pendingLevel != null)
			{
				foreach (GameObject o in objects.Where(o => !o.kept))
					o.destroyed = true;
				Application.loadedLevelName = pendingLevel;
				Application.loadedLevel = Array.IndexOf(scenes, pendingLevel);
				pendingLevel = null;
				foreach (GameObject o in objects.Where(o => !o.destroyed).ToArray())
					o.SendMessage("OnLevelWasLoaded", Application.loadedLevel);
			}
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
		}

		/// <summary>Runs a routine to its next yield: a WaitForSeconds resumes it when that time has passed, anything else next frame.</summary>
		internal static void Resume(Routine r)
		{
			if (r.owner.gameObject.destroyed || !r.steps.MoveNext())
				return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			r.frame = frame;
			routines.Add(r);
		}
	}
}
