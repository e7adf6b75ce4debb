// Stand-in for Unity (UnityEngine): the player's frame loop, coroutines and scene loads, and the static services
// that the game's scripts call. Engine is the stand-in's own: the host drives it as Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		// The build list's scene names, and the host's builder of a scene by its index.
		public static string[] scenes;
		public static Action<int> build;
		public static int scene = -1;
		public static bool quit;
		internal static int pending = -1;
		internal static AsyncOperation loading;
		internal static List<Routine> routines = new List<Routine> ();

		// One frame: a pending scene load, then Awake and Start for behaviours newly active, Update for all,
		// then the coroutines that are due.
		public static void Frame (float seconds)
		{
			if (loading != null && loading.allowSceneActivation) {
				loading.isDone = true;
				loading.progress = 1f;
				pending = loading.scene;
			} else if (loading != null) {
				loading.progress = 0.9f;
			}
			if (pending >= 0)
				Load (pending);
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects.ToArray ())
				if (gameObject.activeSelf)
					behaviours.AddRange (gameObject.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.awoken && behaviour.gameObject.activeSelf) {
					behaviour.awoken = true;
					Call (behaviour, "Awake");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started && behaviour.gameObject.activeSelf) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.gameObject.activeSelf)
					Call (behaviour, "Update");
			foreach (Routine routine in routines.ToArray ())
				if (routines.Contains (routine) && (routine.wait -= Time.deltaTime) <= 0f)
					routine.Step ();
		}

		static void Call (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (behaviour, null);
		}

		static void Load (int index)
		{
			objects.Clear ();
			routines.Clear ();
			loading = null;
			pending = -1;
			scene = index;
			build (index);
		}

		// A coroutine runs at once up to its first yield.
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine ();
			routine.owner = owner;
			routine.steps = steps;
			routines.Add (routine);
			routine.Step ();
		}
	}

	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		// Scaled seconds left before the next step; any other yield waits for the next frame.
		public float wait;

		public void Step ()
		{
			if (!steps.MoveNext ()) {
				Engine.routines.Remove (this);
				return;
			}
			WaitForSeconds waitFor = steps.Current as WaitForSeconds;
			wait = waitFor != null ? waitFor.seconds : 0f;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Mathf
	{
		public static float Floor (float f)
		{
			return (float)Math.Floor (f);
		}

		public static int Min (int a, int b)
		{
			return Math.Min (a, b);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Application
	{
		// Stands in for the browser: the address is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			Engine.loading = new AsyncOperation ();
			Engine.loading.scene = Array.IndexOf (Engine.scenes, name);
			return Engine.loading;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The switch happens at the start of the next frame.
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.pending = sceneBuildIndex;
		}
	}
}
