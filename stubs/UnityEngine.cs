// Stand-in for the Unity engine's UnityEngine library, which can't be had here: only the members
// that the scripts in src/ call, doing their work on a scene held in memory, plus the few that
// host/ needs to drive them (the scene's objects, the time, the keys down, the level asked for).
// Nothing is drawn and no sound is heard: sprites and clips are placeholders with a name.
namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>Marks the object and its children to be kept when another level loads.</summary>
		public static void DontDestroyOnLoad(Object target) {
			foreach (var g in ((GameObject)target).Tree())
				g.kept = true;
		}

		/// <summary>Copies a prefab, its children and its components' field values into the
		/// scene as "NAME(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return ((GameObject)original).Clone(null);
		}
	}

	public class GameObject : Object {
		/// <summary>Every object of the loaded scene, children included, in the order built.</summary>
		public static readonly List<GameObject> Scene = new List<GameObject>();
		public string tag;
		public bool kept;
		public GameObject parent;
		public readonly List<GameObject> children = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();

		/// <summary>As in the engine, a new object stands in the scene at once.</summary>
		public GameObject(string name, string tag = "Untagged", GameObject parent = null) {
			this.name = name;
			this.tag = tag;
			this.parent = parent;
			parent?.children.Add(this);
			Scene.Add(this);
			this.AddComponent<Transform>();
		}

		public Transform transform => (Transform)this.GetComponent(typeof(Transform));

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			// Like the engine's serializer, a public List<> field left null gets an empty list.
			foreach (var field in typeof(T).GetFields())
				if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null)
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
			this.components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return this.components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponentInChildren(Type type) {
			return this.Tree().Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
		}

		public static GameObject Find(string name) {
			return Scene.FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Scene.FirstOrDefault(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Scene.Where(g => g.tag == tag).ToArray();
		}

		/// <summary>This object, then its children and theirs.</summary>
		public IEnumerable<GameObject> Tree() {
			return this.children.SelectMany(c => c.Tree()).Prepend(this);
		}

		internal GameObject Clone(GameObject parent) {
			var copy = new GameObject(parent == null ? this.name + "(Clone)" : this.name, this.tag, parent);
			copy.components.Clear();
			foreach (var component in this.components)
				copy.components.Add(component.CopyTo(copy));
			foreach (var child in this.children)
				child.Clone(copy);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;

		public Component GetComponent(Type type) {
			return this.gameObject.GetComponent(type);
		}

		public Component GetComponentInChildren(Type type) {
			return this.gameObject.GetComponentInChildren(type);
		}

		internal Component CopyTo(GameObject owner) {
			var copy = (Component)this.MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = System.String.Empty;
		public Color color = new Color(1, 1, 1);
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying;
		/// <summary>The clip last started by Play or PlayOneShot.</summary>
		public AudioClip lastPlayed;

		public void Play() {
			this.isPlaying = true;
			this.lastPlayed = this.clip;
		}

		public void PlayOneShot(AudioClip clip) {
			this.lastPlayed = clip;
		}
	}

	public class Camera : Component {
		public float aspect = 0.5625F;

		public static Camera main => (Camera)GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent(typeof(Camera));
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>Kept in memory and, once Load has named a file, written to it on every change.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Reads the file's lines "int|string TAB key TAB value", if it exists.</summary>
		public static void Load(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path)) {
					var parts = line.Split('\t', 3);
					values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : parts[2];
				}
		}

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : System.String.Empty;

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetString(string key, string value) => Set(key, value);

		static void Set(string key, object value) {
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(p => (p.Value is int ? "int\t" : "string\t") + p.Key + "\t" + p.Value));
		}
	}

	public static class Application {
		public static string loadedLevelName = System.String.Empty;
		/// <summary>The level that LoadLevel asked for; host/ loads it at the end of the frame.</summary>
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		public static void Quit() {
			quitting = true;
		}
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		/// <summary>The keys that went down this frame.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Time {
		/// <summary>Seconds since the game started, set by host/ at each frame.</summary>
		public static float time;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		/// <summary>From min to max, max excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);

		public static float value => (float)generator.NextDouble();
	}

	public static class Mathf {
		public static float Floor(float f) => (float)Math.Floor(f);

		public static float Cos(float f) => (float)Math.Cos(f);
	}

	public enum TouchScreenKeyboardType {
		NumberPad
	}

	public class TouchScreenKeyboard {
		/// <summary>The keyboard on screen, if one is open.</summary>
		public static TouchScreenKeyboard current;
		public string text;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure) {
			return current = new TouchScreenKeyboard { text = text };
		}
	}
}
