// Stand-in for the Unity engine (not the engine): time, input, GUI labels, PlayerPrefs, level
// loading and logging as the scripts in src/ use them, plus Host, the host-side calls that build a
// scene's frames and read what the frames logged, drew and loaded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime
		{
			get { return 0.02f; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host sets axes, mouseButton0 and touches; the scripts read them.
	/// </summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool mouseButton0;
		public static Touch[] touches = new Touch[0];
		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseButton0;
		}
		public static int touchCount
		{
			get { return touches.Length; }
		}
		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static void Label(Rect position, string text)
		{
			Host.Labels.Add(text);
		}
	}

	/// <summary>
	/// Kept in memory; a missing key reads 0. As in the engine, it may not be used from a
	/// behaviour's constructor.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key)
		{
			if (Host.constructing)
			{
				throw new System.InvalidOperationException("PlayerPrefs.GetInt may not be called from a MonoBehaviour constructor");
			}
			int value;
			values.TryGetValue(key, out value);
			return value;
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

	/// <summary>
	/// There are no scenes: a level load is recorded and printed.
	/// </summary>
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Host.Levels.Add(name);
			System.Console.WriteLine("[LoadLevel] " + name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Logs.Add(message.ToString());
			System.Console.WriteLine("[Debug.Log] " + message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host's side: the scene's objects, a fresh start, frames, and what they logged, drew and
	/// loaded. Scene objects wake on the first frame after the host has set their fields.
	/// </summary>
	public static class Host
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> Levels = new List<string>();
		/// <summary>
		/// The labels that the last frame drew.
		/// </summary>
		public static readonly List<string> Labels = new List<string>();
		/// <summary>
		/// True while AddComponent runs a behaviour's constructor.
		/// </summary>
		internal static bool constructing;
		private static readonly List<KeyValuePair<float, System.Collections.IEnumerator>> coroutines = new List<KeyValuePair<float, System.Collections.IEnumerator>>();
		public static void Reset()
		{
			Objects.Clear();
			Logs.Clear();
			Levels.Clear();
			Labels.Clear();
			coroutines.Clear();
			Time.time = 0f;
			Input.axes.Clear();
			Input.mouseButton0 = false;
			Input.touches = new Touch[0];
			PlayerPrefs.DeleteAll();
		}
		/// <summary>
		/// Runs the frames of that many seconds of play, each of Time.deltaTime.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int n = (int)System.Math.Round(seconds / Time.deltaTime); n > 0; n--)
			{
				Time.time += Time.deltaTime;
				foreach (GameObject o in Active())
				{
					o.Wake();
				}
				foreach (GameObject o in Active())
				{
					Rigidbody body = o.GetComponent<Rigidbody>();
					if (body)
					{
						o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
					}
				}
				foreach (GameObject o in Active())
				{
					foreach (Component c in o.components.ToArray())
					{
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && !b.started)
						{
							b.started = true;
							Resume(Call(b, "Start", null) as System.Collections.IEnumerator);
						}
					}
				}
				Send("Update");
				foreach (KeyValuePair<float, System.Collections.IEnumerator> c in coroutines.ToArray())
				{
					if (c.Key <= Time.time)
					{
						coroutines.Remove(c);
						Resume(c.Value);
					}
				}
				Labels.Clear();
				Send("OnGUI");
			}
		}
		private static IEnumerable<GameObject> Active()
		{
			foreach (GameObject o in Objects.ToArray())
			{
				if (o.active && !o.destroyed)
				{
					yield return o;
				}
			}
		}
		private static void Send(string message)
		{
			foreach (GameObject o in Active())
			{
				o.SendMessage(message, null);
			}
		}
		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds resumes it that many seconds later.
		/// </summary>
		private static void Resume(System.Collections.IEnumerator routine)
		{
			if (routine != null && routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add(new KeyValuePair<float, System.Collections.IEnumerator>(Time.time + (wait == null ? 0f : wait.seconds), routine));
			}
		}
		internal static object Call(Component c, string methodName, object value)
		{
			System.Reflection.MethodInfo m = c.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			if (m == null)
			{
				return null;
			}
			return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>
	/// Stand-in for the engine's script runtime array: only the sized constructor and ToBuiltin.
	/// </summary>
	public class Array
	{
		private readonly int length;
		public Array(int length)
		{
			this.length = length;
		}
		public System.Array ToBuiltin(System.Type type)
		{
			return System.Array.CreateInstance(type, length);
		}
	}
}
