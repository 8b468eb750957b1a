// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// The host API: what Unity itself would do. Tests and the example build a scene's objects by name,
// then step frames here. Each frame: pending Starts, FixedUpdate and physics at a fixed step of
// scaled time, Update, coroutines, Invokes, LateUpdate, deferred destroys, then a requested scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();
		static string pendingScene;
		static int pendingIndex;
		static float fixedTime;

		/// <summary>Seconds of real time one frame takes.</summary>
		public static float frameTime = 1f / 60f;
		/// <summary>The build's scene list: index to name.</summary>
		public static readonly List<string> scenes = new List<string> ();
		/// <summary>Called with the scene's name after a load, to create that scene's objects.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>Every line written by Debug.Log, print and the engine's own errors.</summary>
		public static readonly List<string> log = new List<string> ();
		public static readonly List<string> openedUrls = new List<string> ();
		public static bool quitRequested;
		public static bool echo = true;
		public static string screenshotFolder = ".";
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode> ();

		/// <summary>
		/// Destroys every object and sets the clock, input, screen and records back to their start.
		/// PlayerPrefs are the host's to clear (DeleteAll).
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects) MarkDestroyed (go);
			objects.Clear ();
			destroyQueue.Clear ();
			pendingScene = null;
			fixedTime = 0f;
			sceneBuilder = null;
			log.Clear ();
			openedUrls.Clear ();
			quitRequested = false;
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
			axes.Clear ();
			keysDown.Clear ();
			keysPressed.Clear ();
			Time.Reset ();
			Screen.width = 1024;
			Screen.height = 768;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
		}

		/// <summary>The key reads as pressed (GetKeyDown) in the next frame only.</summary>
		public static void PressKey (KeyCode key) { keysPressed.Add (key); }
		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }
		public static void SetScreen (int width, int height) { Screen.width = width; Screen.height = height; }

		public static void Run (float seconds)
		{
			for (float t = 0f; t < seconds - 1e-6f && !quitRequested; t += frameTime) Frame ();
		}

		public static void Step (int frames = 1)
		{
			for (int i = 0; i < frames && !quitRequested; i++) Frame ();
		}

		/// <summary>Steps frames until the condition holds or the seconds run out; true when it held.</summary>
		public static bool RunUntil (Func<bool> condition, float seconds)
		{
			for (float t = 0f; t < seconds && !quitRequested; t += frameTime) {
				if (condition ()) return true;
				Frame ();
			}
			return condition ();
		}

		static void Frame ()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = frameTime;
			Time.realtimeSinceStartup += frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			keysDown.Clear ();
			keysDown.UnionWith (keysPressed);
			keysPressed.Clear ();

			foreach (MonoBehaviour mb in Scripts ()) {
				if (!mb.started && mb.awoken && mb.isActiveAndEnabled && !mb.destroyed) {
					mb.started = true;
					object result = Invoke (mb, "Start", null);
					if (result is IEnumerator) mb.StartCoroutine ((IEnumerator)result);
				}
			}

			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f) {
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Message ("FixedUpdate");
				Physics.Simulate (Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;

			Message ("Update");
			foreach (MonoBehaviour mb in Scripts ()) {
				foreach (Coroutine c in mb.coroutines.ToArray ()) {
					if (mb.destroyed || !mb.coroutines.Contains (c)) continue;
					if (c.lastFrame < Time.frameCount && Time.time >= c.resumeAt) Advance (mb, c);
				}
			}
			foreach (MonoBehaviour mb in Scripts ()) {
				foreach (Invocation i in mb.invocations.ToArray ()) {
					if (mb.destroyed || !mb.invocations.Contains (i) || Time.time < i.due) continue;
					if (i.repeatRate > 0f) i.due += i.repeatRate;
					else mb.invocations.Remove (i);
					if (!Call (mb, i.methodName, null)) {
						Debug.LogError ("Trying to Invoke method: " + mb.GetType ().Name + "." + i.methodName + " couldn't be called.");
						mb.invocations.Remove (i);
					}
				}
			}
			Message ("LateUpdate");

			while (destroyQueue.Count > 0) {
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt (0);
				if (o is GameObject) DestroyTree ((GameObject)o);
				else if (o is Component && !(o is Transform)) {
					Component c = (Component)o;
					c.gameObject.components.Remove (c);
					MarkDestroyed (c);
				}
			}

			if (pendingScene != null) {
				string sceneName = pendingScene;
				pendingScene = null;
				foreach (GameObject go in objects.ToArray ()) {
					if (go.transform.parent == null && !go.keepOnLoad) DestroyTree (go);
				}
				Application.loadedLevelName = sceneName;
				Application.loadedLevel = pendingIndex;
				Debug.Log ("Loaded scene " + sceneName + " (" + pendingIndex + ")");
				if (sceneBuilder != null) sceneBuilder (sceneName);
			}
		}

		internal static void LoadScene (string sceneName, int index)
		{
			pendingScene = sceneName;
			pendingIndex = index;
		}

		static void DestroyTree (GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray ()) DestroyTree (child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
			objects.Remove (go);
			MarkDestroyed (go);
		}

		static void MarkDestroyed (Object o)
		{
			o.destroyed = true;
			if (o is GameObject) {
				foreach (Component c in ((GameObject)o).components) MarkDestroyed (c);
			}
			MonoBehaviour mb = o as MonoBehaviour;
			if (mb != null) {
				mb.coroutines.Clear ();
				mb.invocations.Clear ();
			}
		}

		/// <summary>The live scripts, in creation order; of one object when go is given, with its children, active ones only.</summary>
		internal static List<MonoBehaviour> Scripts (GameObject go = null)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			if (go == null) {
				foreach (GameObject o in objects.ToArray ()) Collect (o, list, false);
			} else Collect (go, list, true);
			return list;
		}

		static void Collect (GameObject go, List<MonoBehaviour> list, bool withChildren)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components) {
				if (c is MonoBehaviour) list.Add ((MonoBehaviour)c);
			}
			if (withChildren) {
				foreach (Transform child in go.transform.children) Collect (child.gameObject, list, true);
			}
		}

		static void Message (string methodName)
		{
			foreach (MonoBehaviour mb in Scripts ()) {
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Call (mb, methodName, null);
			}
		}

		internal static void Awaken (Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken) return;
			mb.awoken = true;
			Call (mb, "Awake", null);
			if (mb.enabled && !mb.destroyed) Call (mb, "OnEnable", null);
		}

		internal static void Activated (GameObject go)
		{
			foreach (MonoBehaviour mb in Scripts (go)) {
				if (!mb.awoken) Awaken (mb);
				else if (mb.enabled) Call (mb, "OnEnable", null);
			}
		}

		/// <summary>As in Unity, deactivating an object stops its scripts' coroutines.</summary>
		internal static void Deactivated (List<MonoBehaviour> before)
		{
			foreach (MonoBehaviour mb in before) {
				if (mb.gameObject.activeInHierarchy) continue;
				mb.coroutines.Clear ();
				if (mb.enabled) Call (mb, "OnDisable", null);
			}
		}

		internal static void Enabled (Behaviour b)
		{
			if (b is MonoBehaviour && ((MonoBehaviour)b).awoken) Call (b, "OnEnable", null);
		}

		internal static void Disabled (Behaviour b)
		{
			if (b is MonoBehaviour) Call (b, "OnDisable", null);
		}

		/// <summary>Runs a coroutine to its next yield.</summary>
		internal static void Advance (MonoBehaviour mb, Coroutine c)
		{
			c.lastFrame = Time.frameCount;
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Report (e);
				more = false;
			}
			if (!more) {
				mb.coroutines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait != null ? Time.time + wait.seconds : 0f;
		}

		/// <summary>Calls a method of the script by name; false when it has none.</summary>
		internal static bool Call (Component target, string methodName, object value)
		{
			if (Find (target.GetType (), methodName, value != null) == null) return false;
			Invoke (target, methodName, value);
			return true;
		}

		internal static bool TakesValue (Component target, string methodName)
		{
			MethodInfo m = Find (target.GetType (), methodName, true);
			return m != null && m.GetParameters ().Length == 1;
		}

		/// <summary>Calls a method by name (public or private), passing value only when it takes one.</summary>
		internal static object Invoke (Component target, string methodName, object value)
		{
			MethodInfo m = Find (target.GetType (), methodName, value != null);
			if (m == null) return null;
			object[] args = m.GetParameters ().Length == 0 ? null : new object[] { value };
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
				return null;
			}
		}

		/// <summary>The nearest method of that name; of overloads, the one that takes the value when one is given.</summary>
		static MethodInfo Find (Type type, string methodName, bool withValue)
		{
			MethodInfo found;
			if (methods.TryGetValue ((type, methodName, withValue), out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = m.GetParameters ().Length;
					if (m.Name != methodName || count > 1) continue;
					if (found == null || (count == 1) == withValue) found = m;
				}
			}
			methods[(type, methodName, withValue)] = found;
			return found;
		}

		/// <summary>As Unity does, an exception in a script is logged and the frame goes on.</summary>
		static void Report (Exception e)
		{
			Debug.LogError (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
