// Stand-in for the Unity engine (UnityEngine): game objects and components, the frame loop, scene
// loads, coroutines and invokes, trigger zones, PlayerPrefs in a text file, and the small types the
// game's scripts use. It is not Unity: only the members that the scripts or the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// The player's part: the build list that the host fills, the frame loop and where printed lines go.
	/// </summary>
	public static class Engine
	{
		public const float Step = 1f / 30f;
		/// <summary>The build list: each scene's names (space separated) and what builds its objects.</summary>
		public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
		public static TextWriter Out = Console.Out;
		public static bool QuitRequested;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		/// <summary>What the ad stand-ins have loaded or show since start-up.</summary>
		internal static readonly HashSet<string> ads = new HashSet<string>();
		internal static int loadedLevel;
		static int pending = -1;
		internal static bool building;

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		internal static void Print(string line)
		{
			Out.WriteLine(line);
		}

		public static int SceneIndex(string name)
		{
			return Scenes.FindIndex(s => s.Key.Split(' ').Contains(name));
		}

		/// <summary>A new start of the game at the scene given: nothing of an earlier run is left but the saved prefs.</summary>
		public static void Open(int index)
		{
			objects.Clear();
			routines.Clear();
			ads.Clear();
			pending = -1;
			QuitRequested = false;
			Time.Reset();
			AudioListener.pause = false;
			AudioListener.volume = 1f;
			PlayerPrefs.Load();
			TouchControlsKit.InputManager.Clear();
			Load(index);
		}

		internal static void Request(int index)
		{
			pending = index;
		}

		/// <summary>One frame; true when it ended with a scene load.</summary>
		public static bool Frame()
		{
			Time.Advance();
			StartAll();
			Send("FixedUpdate");
			Triggers();
			StartAll();
			Send("Update");
			RunRoutines();
			Send("LateUpdate");
			if (pending < 0)
				return false;
			Load(pending);
			return true;
		}

		static void Load(int index)
		{
			pending = -1;
			foreach (GameObject g in objects.Where(o => !o.kept).ToArray())
				Remove(g);
			loadedLevel = index;
			Print("load: scene " + index + " " + Scenes[index].Key.Split(' ')[0]);
			building = true;
			Scenes[index].Value();
			building = false;
			foreach (GameObject g in objects.ToArray())
				foreach (Behaviour b in g.Behaviours())
					if (g.active && !g.destroyed)
						Wake(b);
		}

		internal static void Remove(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		static bool Live(Behaviour b)
		{
			return b.enabled && b.gameObject.active && !b.gameObject.destroyed;
		}

		internal static void Wake(Behaviour b)
		{
			if (b.awoken)
				return;
			b.awoken = true;
			Call(b, "Awake");
			if (Live(b))
				Call(b, "OnEnable");
		}

		internal static void Enabled(Behaviour b, bool on)
		{
			if (!b.awoken)
			{
				if (on)
					Wake(b);
				return;
			}
			if (!on)
				routines.RemoveAll(r => r.owner == b);
			Call(b, on ? "OnEnable" : "OnDisable");
		}

		static IEnumerable<Behaviour> LiveBehaviours()
		{
			return objects.ToArray().SelectMany(g => g.Behaviours());
		}

		static void StartAll()
		{
			foreach (Behaviour b in LiveBehaviours())
				if (Live(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
		}

		static void Send(string message)
		{
			foreach (Behaviour b in LiveBehaviours())
				if (Live(b) && b.started)
					Call(b, message);
		}

		/// <summary>Each trigger zone sends OnTriggerStay to every active object within its radius.</summary>
		static void Triggers()
		{
			foreach (GameObject zone in objects.ToArray())
			{
				Collider c = zone.GetComponent<Collider>();
				if (c == null || !c.isTrigger || !zone.active)
					continue;
				foreach (GameObject g in objects.ToArray())
					if (g != zone && g.active && Vector3.Distance(g.transform.position, zone.transform.position) <= c.radius)
						foreach (Behaviour b in g.Behaviours())
							if (Live(b) && b.started)
								Call(b, "OnTriggerStay", c);
			}
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Calls a message method by name, private ones included, as Unity does.</summary>
		internal static void Call(Behaviour b, string name, params object[] args)
		{
			string key = b.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Advance(Routine r)
		{
			r.frame = Time.frameCount + 1;
			r.at = 0;
			r.realtime = false;
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			WaitForSecondsRealtime real = r.steps.Current as WaitForSecondsRealtime;
			if (wait != null)
				r.at = Time.time + wait.seconds;
			if (real != null)
			{
				r.at = Time.unscaledTime + real.seconds;
				r.realtime = true;
			}
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r) || Time.frameCount < r.frame || (r.realtime ? Time.unscaledTime : Time.time) < r.at - 0.0001f)
					continue;
				if (r.method == null)
					Advance(r);
				else
				{
					routines.Remove(r);
					Call(r.owner, r.method);
				}
			}
		}
	}

	internal class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public string method;
		public int frame;
		public float at;
		public bool realtime;
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject is handled, and it goes at once. Unity waits until the end of the
			// frame and also removes a component passed to Destroy, which this stub ignores.
			GameObject g = obj as GameObject;
			if (g != null)
				Engine.Remove(g);
		}

		/// <summary>The object survives the next scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject;
			// A component passed here makes g null and throws, while Unity keeps that component's
			// GameObject.
			g.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.objects.Where(g => g.active && !g.destroyed)
				.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool destroyed;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && !destroyed; } }

		internal IEnumerable<Behaviour> Behaviours()
		{
			return components.OfType<Behaviour>().ToArray();
		}

		/// <summary>Runs OnEnable or OnDisable of its enabled behaviours (Awake first, on a first activation).</summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (Engine.building || destroyed)
				return;
			foreach (Behaviour b in Behaviours())
				if (b.enabled || !b.awoken)
					Engine.Enabled(b, value);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public Component AddComponent(Type type)
		{
			// No Awake or OnEnable runs here, unlike Unity, which calls Awake at once on an active
			// object. A component added after the scene's build gets Start next frame without
			// Awake.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			// Copied once; in Unity a component's name is its GameObject's and follows a rename.
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>An active object of the loaded scene with that tag, or null.</summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(g => g.active && !g.destroyed && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken;
		internal bool started;

		/// <summary>Turning it off runs OnDisable and stops its coroutines; on runs OnEnable.</summary>
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				if (gameObject.active && !gameObject.destroyed && !Engine.building)
					Engine.Enabled(this, value);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			// Returns nothing, where Unity returns a Coroutine. The body runs at once to its first
			// yield, and any yield other than the two waits resumes next frame.
			Routine r = new Routine { owner = this, steps = routine };
			Engine.routines.Add(r);
			Engine.Advance(r);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.routines.Add(new Routine { owner = this, method = methodName, frame = Time.frameCount + 1, at = Time.time + time });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime(float time)
		{
			seconds = time;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance(current, target);
			if (d <= maxDistanceDelta)
				return target;
			float k = maxDistanceDelta / d;
			return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
		}

		public override string ToString()
		{
			return "(" + (x + 0f).ToString("0.##") + ", " + (y + 0f).ToString("0.##") + ", " + (z + 0f).ToString("0.##") + ")";
		}
	}

	/// <summary>A rotation kept as its Euler angles.</summary>
	public struct Quaternion
	{
		internal Vector3 euler;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3(x, y, z) };
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		/// <summary>No parenting, so the local angles are the world ones.</summary>
		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(angles.x, angles.y, angles.z); }
			set { eulerAngles = value.euler; }
		}

		static float Wrap(float a)
		{
			a %= 360f;
			return a < 0 ? a + 360f : a;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
		}

		public void LookAt(Transform target)
		{
			float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
			double toDegrees = 180 / Math.PI;
			eulerAngles = new Vector3((float)(-Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * toDegrees), (float)(Math.Atan2(dx, dz) * toDegrees), 0);
		}
	}

	/// <summary>Game time moves one fixed step a frame, scaled by timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		internal static float time;
		internal static float unscaledTime;
		internal static int frameCount;

		public static float deltaTime { get { return Engine.Step * timeScale; } }

		internal static void Reset()
		{
			timeScale = 1f;
			time = unscaledTime = 0;
			frameCount = 0;
		}

		internal static void Advance()
		{
			frameCount++;
			time += deltaTime;
			unscaledTime += Engine.Step;
		}
	}

	/// <summary>Saved values in a plain text file (key=value lines) whose path is PLAYERPREFS_PATH.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string path;

		internal static void Load()
		{
			path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";
			values = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					if (line.Contains('='))
						values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					Load();
				return values;
			}
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			string old;
			if (Values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			// The whole file is rewritten on every changed value, while Unity keeps changes in
			// memory until PlayerPrefs.Save or quit.
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key)
		{
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static int loadedLevel { get { return Engine.loadedLevel; } }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.Request(index);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url: " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			// Unity would end the player; here frames go on until a loop checks QuitRequested.
			Engine.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Print("sound: " + name);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>A phone has no keyboard: no key is ever down.</summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}
	}

	public class Camera : Behaviour
	{
	}

	/// <summary>A trigger zone is a sphere of this radius around its object.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public float radius;
	}

	public class MeshRenderer : Behaviour
	{
	}

	public class Sprite : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }

		public override string ToString()
		{
			return Equals(white) ? "white" : Equals(grey) ? "grey" : Equals(green) ? "green" : "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	/// <summary>The Android device's Java side: calls are recorded; startActivity prints the intent.</summary>
	public class AndroidJavaObject
	{
		readonly string className;
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public T Call<T>(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			// Nothing runs on a device: the result is this object when T fits, else default(T),
			// e.g. null for a string or 0 for an int.
			return this is T ? (T)(object)this : default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "startActivity")
				Engine.Print("android: startActivity " + args[0]);
			else
				calls.Add(methodName + "(" + string.Join(", ", args) + ")");
		}

		/// <summary>A static field reads as its own full name.</summary>
		public T GetStatic<T>(string fieldName)
		{
			string value = className + "." + fieldName;
			return typeof(T) == typeof(string) ? (T)(object)value : (T)(object)new AndroidJavaObject(value);
		}

		public override string ToString()
		{
			return className + " " + string.Join(" ", calls);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>By the name in the build list; the load happens at the end of the frame.</summary>
		public static void LoadScene(string sceneName)
		{
			// An unknown name gives -1, which leaves nothing pending, so the call is silently
			// dropped, where Unity reports an error.
			Engine.Request(Engine.SceneIndex(sceneName));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		float fill = 1f;
		public Sprite sprite;
		public Color color = Color.white;

		/// <summary>Kept within 0..1.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Max(0f, Math.Min(1f, value)); }
		}
	}

	public class Slider : Behaviour
	{
		/// <summary>
		/// Not clamped, unlike Unity's Slider, which keeps value between minValue and maxValue.
		/// </summary>
		public float value;
	}

	public class Outline : Behaviour
	{
	}
}
