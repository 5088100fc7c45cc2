// Stand-in for Unity's player loop, scenes, time, input and saved preferences. The host program
// registers each scene's builder in build order and drives the frames (Engine.Frame); the scripts see
// only Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<Exception> exceptions = new List<Exception>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<string> scenes = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static bool building;
		internal static string pending;
		internal static AsyncOperation loading;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time, repeat;
		}

		/// <summary>Registers a scene's builder; the order of registration is the build order.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(name);
			builders[name] = build;
		}

		/// <summary>Swaps the scene's objects for a new build of the named scene, then wakes them.</summary>
		public static bool Load(string name)
		{
			if (name == null || !builders.ContainsKey(name))
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return false;
			}
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			pending = null;
			loading = null;
			Application.loadedLevelName = name;
			Application.loadedLevel = scenes.IndexOf(name);
			building = true;
			try
			{
				builders[name]();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject o in objects.ToArray())
			{
				if (o.activeInHierarchy)
				{
					o.components.ForEach(c => Awake(c as MonoBehaviour));
				}
			}
			return true;
		}

		internal static void Awake(MonoBehaviour b)
		{
			if (b != null && !b.awoken && !building)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		internal static void AwakeTree(GameObject root)
		{
			foreach (GameObject o in objects.ToArray())
			{
				if (o.activeInHierarchy && o.transform.IsChildOf(root.transform))
				{
					o.components.ToList().ForEach(c => Awake(c as MonoBehaviour));
				}
			}
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
				}
				methods[key] = found;
			}
			return found;
		}

		/// <summary>Calls a method by name, private ones too, as Unity's messages do; false when it has none.</summary>
		internal static bool Call(Component target, string name, object arg = null)
		{
			MethodInfo m = arg != null ? Method(target.GetType(), name, 1) ?? Method(target.GetType(), name, 0) : Method(target.GetType(), name, 0);
			if (m == null)
			{
				return false;
			}
			try
			{
				m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				exceptions.Add(e.InnerException);
				Debug.Log(e.InnerException);
			}
			return true;
		}

		/// <summary>Sends the message to each running behaviour: with start, to those not started yet, else to those started.</summary>
		static void Each(string message, bool start = false)
		{
			foreach (MonoBehaviour b in objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
			{
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy && b.started == !start)
				{
					b.started = true;
					Call(b, message);
				}
			}
		}

		/// <summary>One frame: Start, Update, Invoke, coroutines, rigidbody movement, LateUpdate, OnGUI, then any scene load.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			// deltaTime here is always 1/30 s times timeScale, whatever real time has passed. In
			// Unity it is the measured frame time, scaled by timeScale.
			Time.deltaTime = frameTime * Time.timeScale;
			Each("Start", true);
			Each("Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i))
				{
					continue;
				}
				i.time -= Time.deltaTime;
				if (i.time <= 0)
				{
					if (i.repeat < 0)
					{
						invokes.Remove(i);
					}
					else
					{
						i.time += i.repeat;
					}
					Call(i.target, i.method);
				}
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(c);
				}
				else if (c.frame != Time.frameCount && coroutines.Contains(c))
				{
					c.Step();
				}
			}
			foreach (GameObject o in objects.ToArray())
			{
				Rigidbody body = o.rigidbody;
				if (body != null && o.activeInHierarchy)
				{
					body.Move(Time.deltaTime);
				}
			}
			Each("LateUpdate");
			GUI.drawn.Clear();
			// OnGUI gets one call per frame here. Unity calls it once per GUI event, which means
			// at least a layout and a repaint call each frame.
			Each("OnGUI");
			Input.keysDown.Clear();
			Input.mouseDown.Clear();
			Input.touches.Clear();
			if (loading != null)
			{
				if (loading.progress >= 0.9f)
				{
					loading.progress = 1;
					loading.isDone = true;
					Load(loading.scene);
				}
				else
				{
					// The load advances 0.25 per frame up to 0.9 and ends on the frame after that.
					// From 0 it goes 0.25, 0.5, 0.75, 0.9 and then loads on the fifth frame, not
					// after real loading work as in Unity.
					loading.progress = Math.Min(0.9f, loading.progress + 0.25f);
				}
			}
			if (pending != null)
			{
				Load(pending);
			}
		}

		/// <summary>Plays frames for the given seconds of real time.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--)
			{
				Frame();
			}
		}
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public float progress;
		public bool isDone;
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal int frame;
		internal IEnumerator routine;
		float wait;

		/// <summary>Runs the routine to its next yield, unless what it waits for is not over yet.</summary>
		internal void Step()
		{
			wait -= Time.deltaTime;
			if (wait > 0 || (routine.Current is AsyncOperation && !((AsyncOperation)routine.Current).isDone))
			{
				return;
			}
			try
			{
				if (routine.MoveNext())
				{
					wait = routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0;
					return;
				}
			}
			catch (Exception e)
			{
				Engine.exceptions.Add(e);
				Debug.Log(e);
			}
			Engine.coroutines.Remove(this);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host fills these for the next frame; keys, buttons and touches last that one frame, axes until changed.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly HashSet<int> mouseDown = new HashSet<int>();
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>
		/// Returns the host's raw value, without the smoothing and sensitivity Unity applies to
		/// keyboard axes.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	/// <summary>Saved values; Save writes them to PlayerPrefs.txt in the working directory, which the next run reads.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs go to a tab-separated text file in the working directory. Unity uses a store that
		/// depends on the platform, such as the registry on Windows.
		/// </summary>
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		public static Dictionary<string, object> All
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (File.Exists(file))
					{
						foreach (string[] line in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(l => l.Length == 3))
						{
							prefs[line[0]] = line[1] == "int" ? (object)int.Parse(line[2]) : line[2];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key)
		{
			object value;
			return All.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return All.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { All[key] = value; }
		public static void SetString(string key, string value) { All[key] = value; }
		public static void DeleteAll() { All.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(file, All.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		/// <summary>Set by the host.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel(string name) { Engine.pending = name; }

		public static void LoadLevel(int index)
		{
			Engine.pending = index >= 0 && index < Engine.scenes.Count ? Engine.scenes[index] : "#" + index;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.loading = new AsyncOperation { scene = name };
			return Engine.loading;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1920×1080 here. Unity reports the actual display or window.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
