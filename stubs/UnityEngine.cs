// Stand-in for the Unity engine (UnityEngine), which is not on these machines: a plain engine with
// the members the scripts call, the frame loop (Engine) and the few fields the host sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// In this stub an object prints as its bare name, while Unity's ToString adds the type in
		/// parentheses after the name.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Copies a GameObject with its components at a point; the copy is in the scene.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Each component is copied field by field here, so fields that point at other objects
			// keep pointing at the original's; Unity's Instantiate remaps references within the
			// copied object to the copy.
			foreach (Component c in original.components.Where(c => !(c is Transform)))
				copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public int layer;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

		/// <summary>Calls the method on every component that has it, the value converted to its parameter type.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				received |= Engine.Call(c, methodName, value);
			// A message with no receiver is only printed here, while Unity logs it as an error by
			// default.
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	/// <summary>The host's side of the engine: the scene's objects and the frame loop.</summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
		static GameObject hovered;

		/// <summary>Empties the scene for a new one.</summary>
		public static void Reset()
		{
			objects.Clear();
			awoken.Clear();
			started.Clear();
			hovered = null;
			iTween.Reset();
			Time.time = 0;
		}

		/// <summary>Runs one frame: Awake/OnEnable of new scripts, mouse events, Start, Update, tweens, OnGUI.</summary>
		public static void Frame()
		{
			GUI.BeginFrame();
			// Awake and OnEnable run at the start of the next frame in this stub, while Unity
			// calls Awake during AddComponent itself.
			Each(c => { if (awoken.Add(c)) { Call(c, "Awake", null); Call(c, "OnEnable", null); } });
			RaycastHit hit;
			GameObject under = Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
			if (under != hovered)
			{
				Message(hovered, "OnMouseExit");
				Message(under, "OnMouseEnter");
				hovered = under;
			}
			if (Input.mouseDown)
				Message(under, "OnMouseDown");
			Each(c => { if (started.Add(c)) Call(c, "Start", null); });
			Each(c => Call(c, "Update", null));
			iTween.Update();
			// OnGUI runs once a frame here, while Unity calls it once per GUI event, several times
			// a frame.
			Each(c => Call(c, "OnGUI", null));
			Time.time += Time.deltaTime;
			string level = Application.level;
			Application.level = null;
			if (level != null && Application.levelLoader != null)
				Application.levelLoader(level);
		}

		static void Each(Action<MonoBehaviour> action)
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				action(script);
		}

		static void Message(GameObject target, string methodName)
		{
			if (target != null)
				foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
					Call(script, methodName, null);
		}

		internal static bool Call(Component target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			if (parameters.Length > 0 && value != null && !parameters[0].ParameterType.IsInstanceOfType(value))
				value = Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture);
			method.Invoke(target, parameters.Length == 0 ? null : new[] { value });
			return true;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }

		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		/// <summary>
		/// The comparison is exact here, while Unity's Vector3 == also counts nearly equal vectors
		/// as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			if (axis.magnitude == 0)
				return identity;
			axis = axis / axis.magnitude;
			float half = angle * Mathf.Deg2Rad / 2, sin = Mathf.Sin(half);
			return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, Mathf.Cos(half));
		}

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####}, {3:0.####})", x, y, z, w); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static Color green { get { return new Color(0, 1, 0, 1); } }

		/// <summary>
		/// The comparison is exact here, while Unity's Color == also counts nearly equal colours as
		/// equal.
		/// </summary>
		public static bool operator ==(Color lhs, Color rhs) { return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a; }

		public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", x, y, width, height); }
	}

	/// <summary>Keeps the translation and scale of TRS; the scripts pass no rotation.</summary>
	public struct Matrix4x4
	{
		internal Vector3 translation, scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { translation = pos, scale = s }; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Floor(float f) { return (float)Math.Floor(f); }

		public static float Sin(float f) { return (float)Math.Sin(f); }

		public static float Cos(float f) { return (float)Math.Cos(f); }

		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		public static int Min(int a, int b) { return Math.Min(a, b); }

		public static float Clamp01(float value) { return Math.Clamp(value, 0, 1); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>The int form leaves out max.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }

		/// <summary>The float form can return both ends.</summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }

		public static float value { get { return generator.Next(1 << 24) / (float)((1 << 24) - 1); } }
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// This is a fixed step of a sixtieth of a second, while Unity measures the real time of
		/// each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed here, while Unity reports the real window or device size.
		/// </summary>
		public static int width = 1024;
		public static int height = 600;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	/// <summary>The host sets the mouse, the button going down this frame, and the touches.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>
		/// Only "Fire1" answers here, and only to the mouse, while Unity reads button names from
		/// its input settings.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mouseDown; }
	}

	/// <summary>A plain top-down orthographic camera at its transform's height.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// The first camera found serves here, while Unity's Camera.main is the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0, -1, 0)); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction / direction.magnitude; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform { get { return collider.transform; } }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			// Only each object's first BoxCollider is tested, as an axis-aligned box that ignores
			// the transform's rotation and scale, while Unity tests every collider at its real
			// pose.
			foreach (BoxCollider box in Engine.objects.Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null))
			{
				Vector3 min = box.transform.position - box.size / 2, max = box.transform.position + box.size / 2;
				// Because near starts at 0, a ray that starts inside a box hits it at distance 0,
				// while Unity's Raycast does not report colliders that contain the ray's origin.
				float near = 0, far = hitInfo.distance;
				for (int i = 0; i < 3; i++)
				{
					if (ray.direction[i] == 0)
					{
						if (ray.origin[i] < min[i] || ray.origin[i] > max[i])
							far = -1;
						continue;
					}
					float a = (min[i] - ray.origin[i]) / ray.direction[i], b = (max[i] - ray.origin[i]) / ray.direction[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far && (hitInfo.collider == null || near < hitInfo.distance))
					hitInfo = new RaycastHit { collider = box, distance = near, point = ray.origin + ray.direction * near };
			}
			return hitInfo.collider != null;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		/// <summary>
		/// Nothing plays in this stub; the clip is only logged.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { Debug.Log("PlayOneShot " + clip); }
	}

	public class Texture2D : Object { }

	public class GUISkin : Object { }

	public class GUIText : Behaviour { }

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Reads Resources/PATH.txt beside the program; null when missing.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			// This reads a text file from disk and ignores the type argument, while Unity loads
			// assets built into the game.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } : null;
		}
	}

	public enum SystemLanguage { English, French, Spanish, Portuguese, Unknown }

	public static class Application
	{
		/// <summary>The host builds a level's scene with this; LoadLevel takes effect at the end of the frame.</summary>
		public static Action<string> levelLoader;
		internal static string level;
		public static bool quitRequested;

		/// <summary>From the machine's culture; the invariant culture counts as English.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				string language = culture.Name == "" ? "English" : (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
				SystemLanguage result;
				return Enum.TryParse(language, out result) ? result : SystemLanguage.Unknown;
			}
		}

		public static void LoadLevel(string name) { level = name; }

		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	/// <summary>Records what each frame draws for the host; Button and SelectionGrid answer this frame's click.</summary>
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static Color color;
		public static int depth;
		public static List<string> drawn = new List<string>();
		static Vector2 offset;
		static Stack<Vector2> outsideScrollViews = new Stack<Vector2>();

		internal static void BeginFrame()
		{
			drawn.Clear();
			matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
			color = Color.white;
			offset = Vector2.zero;
		}

		static void Draw(Rect position, string drawing) { drawn.Add(drawing + " " + position); }

		/// <summary>Whether this frame's click falls in the rect, and where, through the matrix and the offsets.</summary>
		static bool Clicked(Rect position, out Vector2 point)
		{
			point = new Vector2((Input.mousePosition.x - matrix.translation.x) / matrix.scale.x - offset.x,
				(Screen.height - Input.mousePosition.y - matrix.translation.y) / matrix.scale.y - offset.y);
			// A button counts as clicked on the frame the mouse goes down here, while Unity's
			// GUI.Button returns true when the mouse is released over it.
			return Input.mouseDown && position.Contains(point);
		}

		public static bool Button(Rect position, string text)
		{
			Draw(position, "Button \"" + text + "\"");
			Vector2 point;
			return Clicked(position, out point);
		}

		public static void Label(Rect position, string text) { Draw(position, "Label \"" + text + "\""); }

		public static void Box(Rect position, string text) { Draw(position, "Box \"" + text + "\""); }

		public static void DrawTexture(Rect position, Texture2D image) { Draw(position, "Texture " + image); }

		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw(clientRect, "Window " + id + " \"" + text + "\"");
			Vector2 outside = offset;
			offset = new Vector2(offset.x + clientRect.x, offset.y + clientRect.y);
			func(id);
			offset = outside;
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			Draw(position, "ScrollView at " + scrollPosition);
			outsideScrollViews.Push(offset);
			offset = new Vector2(offset.x + position.x - scrollPosition.x, offset.y + position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() { offset = outsideScrollViews.Pop(); }

		public static int SelectionGrid(Rect position, int selected, Texture2D[] images, int xCount)
		{
			Draw(position, "SelectionGrid " + selected + " of [" + string.Join(", ", images.ToList()) + "]");
			Vector2 point;
			if (!Clicked(position, out point))
				return selected;
			int rows = (images.Length + xCount - 1) / xCount;
			int cell = (int)((point.y - position.y) / (position.height / rows)) * xCount + (int)((point.x - position.x) / (position.width / xCount));
			return cell < images.Length ? cell : selected;
		}
	}
}
