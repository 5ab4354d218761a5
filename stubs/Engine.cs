// Stand-in for the Unity engine: the frame loop, time, input, screen, application and saved settings.
// Engine is the host's part: it runs frames as Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal float due;
			internal int frame;
		}

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due;
			internal float rate;
		}

		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static bool inFrame;
		private static GameObject mouseTarget;

		// Runs frames of the given length for a span of seconds.
		public static void Run(float seconds, float frame = 1 / 60f)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
				Frame(frame);
		}

		public static void Frame(float length)
		{
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.frameCount++;
			Input.NextFrame();
			inFrame = true;
			foreach (var behaviour in Behaviours().Where(b => !b.started && Live(b)))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			if (Time.timeScale != 0)
				CallAll("FixedUpdate");
			CallAll("Update");
			foreach (var invocation in invokes.ToList().Where(i => i.due <= Time.time && Live(i.owner)))
			{
				invocation.due += invocation.rate;
				Call(invocation.owner, invocation.method);
			}
			// Routines of a disabled behaviour wait here until it is enabled again, unlike Unity,
			// where disabling a MonoBehaviour does not stop its coroutines.
			foreach (var routine in routines.ToList().Where(r => r.frame < Time.frameCount && r.due <= Time.time && Live(r.owner)))
				Resume(routine);
			// Mouse messages come after Update and coroutines in this stub, unlike Unity, which
			// sends OnMouse messages before Update.
			MouseEvents();
			CallAll("OnGUI");
			inFrame = false;
			if (SceneManager.ending)
				SceneManager.End();
		}

		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			routine.due = Time.time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			routine.frame = Time.frameCount;
			routines.Add(routine);
		}

		internal static bool Live(MonoBehaviour behaviour) =>
			behaviour.enabled && behaviour.gameObject.components.Contains(behaviour) && SceneManager.objects.Contains(behaviour.gameObject);

		private static List<MonoBehaviour> Behaviours() =>
			SceneManager.objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// Each behaviour is checked when its turn comes: one disabled or ended earlier in the phase gets none.
		private static void CallAll(string methodName)
		{
			foreach (var behaviour in Behaviours().Where(Live))
				Call(behaviour, methodName);
		}

		private static void Call(MonoBehaviour behaviour, string methodName) =>
			behaviour.GetType().GetMethod(methodName, Members, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);

		private static void MouseEvents()
		{
			if (Input.GetMouseButtonDown(0) && Camera.main)
			{
				mouseTarget = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider?.gameObject;
				mouseTarget?.SendMessage("OnMouseDown");
			}
			if (Input.GetMouseButton(0))
				mouseTarget?.SendMessage("OnMouseDrag");
			if (Input.released)
			{
				mouseTarget?.SendMessage("OnMouseUp");
				mouseTarget = null;
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
		internal static int frameCount;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		private static bool held;
		private static bool pressed;
		private static bool pressPending;
		private static bool releasePending;
		private static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		private static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		internal static bool released;

		// In pixels, y up; the host sets it.
		public static Vector3 mousePosition;

		public static void HoldMouseButton()
		{
			held = true;
			pressPending = true;
		}

		public static void ReleaseMouseButton()
		{
			held = false;
			releasePending = true;
		}

		public static void PressKey(KeyCode key) => pendingKeys.Add(key);

		internal static void NextFrame()
		{
			pressed = pressPending;
			released = releasePending;
			pressPending = releasePending = false;
			(keys, pendingKeys) = (pendingKeys, keys);
			pendingKeys.Clear();
		}

		/// <summary>
		/// Only button 0 exists in this stub, and any other button reads false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

		public static bool GetMouseButton(int button) => button == 0 && held;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			// The fullscreen argument is ignored here, unlike Unity, which also switches
			// full-screen mode.
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum SystemLanguage { English, Russian }

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		// For the host: whether the game quit, and the last address opened (there is no browser here).
		public static bool hasQuit;
		public static string openedURL;

		public static SystemLanguage systemLanguage =>
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			// The name becomes null here, unlike Unity, where loadedLevelName gives the loaded
			// scene's name.
			loadedLevelName = null;
			SceneManager.End();
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			SceneManager.End();
		}

		public static void Quit() => hasQuit = true;

		public static void OpenURL(string url)
		{
			Console.WriteLine(url);
			openedURL = url;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory, unlike Unity, which keeps them between runs of the game.
		/// </summary>
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.SceneManagement
{
	// There are no scenes: the current one is the objects built since the last load.
	public static class SceneManager
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool ending;

		// Inside a frame the scene ends when the frame does, outside one at once.
		internal static void End()
		{
			ending = Engine.inFrame;
			if (ending)
				return;
			objects.Clear();
			Engine.routines.Clear();
			Engine.invokes.Clear();
			Time.timeSinceLevelLoad = 0;
		}
	}
}
