// Stand-in for the Unity engine, the host that loads the game's scripts; it is not rebuilt.
// Only the members that src/ and the example call, plus the engine's own part (Engine.Frame,
// Engine.Reset) that plays a scene's frames. Nothing is rendered: GUI.Label writes its text out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		public virtual string name { get { return objectName; } set { objectName = value; } }
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Only the flag changes here: no OnEnable or OnDisable is sent and children keep running,
		/// unlike Unity.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static GameObject Find (string name)
		{
			return scene.Find(g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		Transform parent;
		List<Transform> children = new List<Transform>();

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		/// <summary>
		/// Returns world angles here; Unity's localEulerAngles are relative to the parent.
		/// </summary>
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		/// <summary>
		/// Only the child lists change here; unlike Unity, a child's position and rotation do not
		/// follow its parent.
		/// </summary>
		public void SetParent (Transform p)
		{
			if (parent != null)
				parent.children.Remove(this);
			parent = p;
			if (p != null)
				p.children.Add(this);
		}

		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Rotate (Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float s = (float)Math.Sin(angle * Math.PI / 360) / len;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(angle * Math.PI / 360));
		}

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (Vector3 e)
		{
			return AngleAxis(e.y, new Vector3(0, 1, 0)) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, Vector3.forward);
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees (double radians) { return (float)((radians * 180 / Math.PI % 360 + 360) % 360); }

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float len = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / len, q.y / len, q.z / len, q.w / len);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public static int Min (int a, int b) { return Math.Min(a, b); }
		public static float Clamp01 (float value) { return Math.Clamp(value, 0f, 1f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b) : this(r, g, b, 1) { }
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public override string ToString () { return string.Format("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 min;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static void Label (Rect position, string text, GUIStyle style) { Console.WriteLine(text); }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset (string name) { return offsets.GetValueOrDefault(name); }
		public void SetTextureOffset (string name, Vector2 offset) { offsets[name] = offset; }
	}

	public class Renderer : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		/// <summary>
		/// Bounds come from the position and a fixed size, ignoring rotation and mesh, unlike
		/// Unity's world-space bounds of the mesh.
		/// </summary>
		public Bounds bounds { get { return new Bounds { min = transform.position - size * 0.5f }; } }
	}

	public class ParticleSystem : Component
	{
		public float startSpeed, startSize;
	}

	public class Camera : Component
	{
		/// <summary>
		/// Returns the first active camera of any tag here; Unity's Camera.main needs the
		/// MainCamera tag.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject g in GameObject.scene) {
					Camera c = g.GetComponent<Camera>();
					if (g.activeSelf && c != null)
						return c;
				}
				return null;
			}
		}
	}

	public class Light : Component
	{
		public Color color = Color.white;
		public float intensity = 1;
	}

	public class LensFlare : Component { }

	public static class RenderSettings
	{
		public static Color fogColor, ambientSkyColor;
		public static float fogStartDistance, fogEndDistance, ambientIntensity;
		public static Material skybox;
	}

	public static class Resources
	{
		/// <summary>
		/// Looks for a file next to the executable and returns an empty object named after the
		/// path; Unity loads the asset built into the game.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
				return null;
			return new T { name = path };
		}

		/// <summary>
		/// Does nothing here; Unity frees assets that nothing references.
		/// </summary>
		public static void UnloadUnusedAssets () { }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string bundleIdentifier = string.Empty;
		public static bool isEditor;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier = Environment.MachineName;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the run here; Unity writes them to disk.
		/// </summary>
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static string GetString (string key, string defaultValue = "") { return values.TryGetValue(key, out object v) ? (string)v : defaultValue; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogError (object message) { Console.Error.WriteLine(message); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	// The engine's part: the host plays frames over the scene and can forget it.
	public static class Engine
	{
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			// OnGUI is sent once per frame here; Unity may call it several times a frame, once per
			// GUI event.
			foreach (string message in new[] { "Start", "Update", "OnGUI" })
				foreach (GameObject g in GameObject.scene.ToArray())
					foreach (Component c in g.components.ToArray())
						if (g.activeSelf && c is MonoBehaviour b && b.started == (message != "Start")) {
							b.started = true;
							Call(b, message);
						}
		}

		public static void Reset ()
		{
			GameObject.scene.Clear();
			PlayerPrefs.values.Clear();
		}

		internal static void Call (Component c, string message)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null)
				m.Invoke(c, null);
		}
	}
}

namespace UnityEngine.UI
{
	class Placeholder { }
}

namespace UnityEngine.Advertisements
{
	class Placeholder { }
}
