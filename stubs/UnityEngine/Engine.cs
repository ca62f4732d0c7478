// Stand-in for the Unity player loop and its static services (UnityEngine.Time, Input, Application,
// PlayerPrefs, Debug, Resources, coroutines). Engine is the part a host or a test drives: it registers the
// scene builders, steps frames and records what reached the stand-in services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> built = new List<GameObject>();
		internal static readonly List<Object> destroy_queue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static bool building;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static bool stepping;
		static string pending_level;

		// Where Debug.Log, the service calls and the errors are printed (the host sets Console.WriteLine).
		public static Action<string> Output;
		public static readonly List<string> Services = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static string Scene;
		public static bool QuitRequested;
		public static int FrameCount;

		// Raised each frame after Update, Invoke and the coroutines (LeanTween, the NGUI tweeners).
		public static event Action Tick;
		// Raised by Reset so that each stand-in clears its static state.
		public static event Action Resetting;

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		public static void Service(string text) { Services.Add(text); print(text); }

		internal static void print(string text) { if (Output != null) Output(text); }

		internal static void error(string text) { Errors.Add(text); print("Error: " + text); }

		// Everything back to a fresh start, the scene builders aside.
		public static void Reset()
		{
			foreach (GameObject go in objects) unload(go);
			objects.Clear();
			built.Clear();
			destroy_queue.Clear();
			invokes.Clear();
			coroutines.Clear();
			loads.Clear();
			Services.Clear();
			Errors.Clear();
			Scene = null;
			pending_level = null;
			QuitRequested = false;
			FrameCount = 0;
			Time.reset();
			Input.reset();
			PlayerPrefs.DeleteAll();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			if (Resetting != null) Resetting();
		}

		internal static void load(string name)
		{
			if (stepping) { pending_level = name; return; }
			foreach (GameObject go in objects.ToArray())
				if (!root(go).kept) { unload(go); objects.Remove(go); }
			foreach (GameObject go in objects) go.transform.children.RemoveAll(t => t.go.destroyed);
			Scene = name;
			print("Scene: " + name);
			Action builder;
			if (!scenes.TryGetValue(name, out builder)) { error("no scene named " + name); return; }
			building = true;
			built.Clear();
			try { builder(); }
			finally { building = false; }
			wake(built.ToArray());
		}

		// An unloaded object and its components count as destroyed, so their Invokes and coroutines end too.
		static void unload(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
		}

		static GameObject root(GameObject go)
		{
			while (go.transform.parent_t != null) go = go.transform.parent_t.go;
			return go;
		}

		static void wake(IEnumerable<GameObject> list)
		{
			foreach (GameObject go in list)
				if (go.activeInHierarchy)
					foreach (MonoBehaviour mb in go.scripts()) if (!mb.destroyed && go.activeInHierarchy) mb.awake();
		}

		public static void Frames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Step(1f / 60f); }

		public static void Step(float dt)
		{
			stepping = true;
			try
			{
				Time.advance(dt);
				FrameCount++;
				foreach (MonoBehaviour mb in live_scripts())
					if (mb.awoken && !mb.started && mb.enabled && mb.go.activeInHierarchy && !mb.destroyed) { mb.started = true; mb.call("Start"); }
				foreach (MonoBehaviour mb in live_scripts())
					if (mb.started && mb.enabled && mb.go.activeInHierarchy && !mb.destroyed) mb.call("Update");
				foreach (Rigidbody rb in components<Rigidbody>()) rb.transform.position += rb.velocity * Time.deltaTime;
				foreach (Pending p in invokes.ToArray())
					if (p.due <= Time.time)
					{
						invokes.Remove(p);
						if (!p.owner.destroyed) p.owner.call(p.method);
					}
				foreach (Coroutine c in coroutines.ToArray())
					if (!c.done && c.owner.destroyed) c.done = true;
					else if (!c.done && FrameCount > c.frame && Time.time >= c.wait_until && (c.inner == null || c.inner.done)) resume(c);
				coroutines.RemoveAll(c => c.done);
				foreach (AsyncOperation op in loads.ToArray()) op.advance();
				if (Tick != null) Tick();
				foreach (Object o in destroy_queue.ToArray()) destroy(o);
				destroy_queue.Clear();
				Input.end_frame();
			}
			finally { stepping = false; }
			if (pending_level != null)
			{
				string name = pending_level;
				pending_level = null;
				load(name);
			}
		}

		static List<MonoBehaviour> live_scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) list.AddRange(go.scripts());
			return list;
		}

		static List<T> components<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is T && !c.destroyed) list.Add((T)c);
			return list;
		}

		static void destroy(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				c.destroyed = true;
				c.go.components.Remove(c);
				return;
			}
			foreach (Transform t in go.transform.children.ToArray()) destroy(t.go);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			go.transform.attach(null);
			objects.Remove(go);
		}

		internal static Coroutine start_coroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, method = method };
			coroutines.Add(c);
			resume(c);
			return c;
		}

		static void resume(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { error(c.owner.GetType().Name + " coroutine: " + e); more = false; }
			if (!more) { c.done = true; return; }
			object y = c.routine.Current;
			c.frame = FrameCount;
			c.inner = y as Coroutine;
			WaitForSeconds w = y as WaitForSeconds;
			// Any other yielded value, an AsyncOperation among them, only waits one frame here.
			// Unity instead holds a coroutine that yields an AsyncOperation until that operation
			// is done.
			c.wait_until = w != null ? Time.time + w.seconds : 0f;
		}

		internal static Object instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> sources = new List<Component>();
			GameObject copy = clone(source, null, map, sources);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			foreach (Component c in sources) copy_fields(c, (Component)map[c], map);
			if (!building) wake(copy.active_tree());
			return (Object)map[original];
		}

		static GameObject clone(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> sources)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active_self = source.active_self;
			copy.transform.attach(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
				sources.Add(c);
			}
			foreach (Transform t in source.transform.children) clone(t.go, copy.transform, map, sources);
			return copy;
		}

		// Copies a component's own fields; references into the copied tree point at the copies.
		static void copy_fields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly) f.SetValue(to, remap(f.GetValue(from), map));
			if (from is Behaviour) ((Behaviour)to).enabled_value = ((Behaviour)from).enabled_value;
		}

		static object remap(object value, Dictionary<object, object> map)
		{
			object found;
			if (value == null) return null;
			if (map.TryGetValue(value, out found)) return found;
			if (value is Material) return new Material((Material)value);
			Array a = value as Array;
			if (a != null)
			{
				Array n = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < a.Length; i++) n.SetValue(remap(a.GetValue(i), map), i);
				return n;
			}
			return value;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal bool done;
		internal int frame;
		internal float wait_until;
		internal Coroutine inner;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		static float scale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }
		internal static void advance(float dt) { unscaledDeltaTime = dt; deltaTime = dt * scale; time += deltaTime; }
		internal static void reset() { scale = 1f; deltaTime = 0; unscaledDeltaTime = 0; time = 0; }
	}

	public enum KeyCode { Space, G, UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		// Host side: hold or release a key, put fingers down or lift them.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}

		public static void SetTouch(params Vector2[] positions)
		{
			touches.Clear();
			for (int i = 0; i < positions.Length; i++) touches.Add(new Touch { position = positions[i] });
			if (positions.Length > 0) mousePosition = positions[0];
		}

		internal static void end_frame() { down.Clear(); up.Clear(); }
		internal static void reset() { held.Clear(); down.Clear(); up.Clear(); touches.Clear(); mousePosition = Vector3.zero; }
	}

	public enum RuntimePlatform { Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	// The progress rises over a few frames, then the level loads.
	public class AsyncOperation
	{
		internal string level;
		public float progress { get; private set; }
		public bool isDone { get; private set; }

		internal void advance()
		{
			// Unlike Unity, where progress follows the real load, each advance adds 0.25. After
			// 0.25, 0.5 and 0.75, the fourth advance loads the level, and Engine.load defers that
			// load to the end of the current Step.
			if (progress < 0.75f) { progress += 0.25f; return; }
			Engine.loads.Remove(this);
			progress = 1f;
			isDone = true;
			Engine.load(level);
		}
	}

	public static class Application
	{
		/// <summary>
		/// This is a settable field so that the host can choose the reachability. In Unity it is a
		/// read-only property that reports the device's network.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// This is always Android, whatever the host runs on, unlike Unity, which reports the
		/// platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel(string name) { Engine.load(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { level = name };
			Engine.loads.Add(op);
			return op;
		}

		/// <summary>
		/// Unity ignores Quit in the editor and otherwise closes the player. Here the call is only
		/// recorded, and Frames stops stepping once QuitRequested is set.
		/// </summary>
		public static void Quit() { Engine.Service("Application.Quit"); Engine.QuitRequested = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		// The file that keeps the prefs between runs, as on the phone; null keeps them in memory only (the tests).
		static string file;
		public static int GetInt(string key, int value = 0) { object v; return store.TryGetValue(key, out v) && v is int ? (int)v : value; }
		public static string GetString(string key, string value = "") { object v; return store.TryGetValue(key, out v) && v is string ? (string)v : value; }
		public static void SetInt(string key, int value) { store[key] = value; write(); }
		public static void SetString(string key, string value) { store[key] = value; write(); }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); write(); }

		// The host keeps the prefs in this file: what it holds is read now, and each change is written to it.
		public static void Open(string path)
		{
			file = path;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			if (!File.Exists(path)) return;
			foreach (KeyValuePair<string, JsonElement> e in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)))
				store[e.Key] = e.Value.ValueKind == JsonValueKind.Number ? e.Value.GetInt32() : e.Value.GetString();
		}

		static void write() { if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(store)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.print("Log: " + message); }
	}

	public static class Resources
	{
		// No art ships here: every path gives a blank placeholder asset named after it.
		public static Object Load(string path) { return path == null ? null : new Texture { name = path }; }
		/// <summary>
		/// Unlike Unity, which returns null when no asset is at the path, neither overload ever
		/// returns null for a non-null path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() { return path == null ? null : new T { name = path }; }
	}
}
