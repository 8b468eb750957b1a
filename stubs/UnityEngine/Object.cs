// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// Objects, components and the transform hierarchy; the frame loop that drives them is in Host.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object obj)
		{
			if (obj) Host.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// Unity acts only on a root object and warns otherwise, but this stub marks the root
			// of whatever object it is given, so the whole tree is kept.
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}

		/// <summary>The first live component of T on an active object.</summary>
		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Host.objects) {
				T found = go.activeInHierarchy ? go.GetComponent<T> () : null;
				if (found != null) return found;
			}
			return null;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		/// <summary>
		/// Unity writes the type's full name inside the brackets, such as UnityEngine.GameObject;
		/// this stub writes only the short name.
		/// </summary>
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfFlag = true;
		internal bool keepOnLoad;
		public string tag = "Untagged";

		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			Transform t = Array.IndexOf (types, typeof (RectTransform)) >= 0 ? new RectTransform () : new Transform ();
			t.gameObject = this;
			components.Add (t);
			Host.objects.Add (this);
			foreach (Type type in types) {
				if (!typeof (Transform).IsAssignableFrom (type)) AddComponent (type);
			}
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					if (!t.gameObject.activeSelfFlag) return false;
				}
				return !destroyed;
			}
		}

		public void SetActive (bool value)
		{
			if (activeSelfFlag == value) return;
			List<MonoBehaviour> before = Host.Scripts (this);
			activeSelfFlag = value;
			if (value) Host.Activated (this);
			else Host.Deactivated (before);
		}

		/// <summary>
		/// This stub only compares the strings, so a tag that is not defined gives false; Unity
		/// reports an undefined tag as an error.
		/// </summary>
		public bool CompareTag (string t) { return tag == t; }

		public T GetComponent<T> () where T : class { return GetComponent (typeof (T)) as T; }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components) {
				if (type.IsInstanceOfType (c) && !c.destroyed) return c;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (activeInHierarchy) Host.Awaken (c);
			return c;
		}

		/// <summary>
		/// Calls the method on every script of this object, passing arg only when the method takes one.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour && !c.destroyed) received |= Host.Call (c, methodName, value);
			}
			if (!received) Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.objects) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value) return;
				bool was = isActiveAndEnabled;
				enabledFlag = value;
				if (!was && isActiveAndEnabled) Host.Enabled (this);
				else if (was && !isActiveAndEnabled) Host.Disabled (this);
			}
		}

		public bool isActiveAndEnabled { get { return enabledFlag && gameObject.activeInHierarchy; } }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				// As in Unity, the world position stays.
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// The parent's position plus localPosition; scale and rotation of parents are not applied.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		public void SetAsLastSibling ()
		{
			if (parentTransform == null) return;
			parentTransform.children.Remove (this);
			parentTransform.children.Add (this);
		}

		public void SetSiblingIndex (int index)
		{
			if (parentTransform == null) return;
			parentTransform.children.Remove (this);
			parentTransform.children.Insert (Math.Clamp (index, 0, parentTransform.children.Count), this);
		}

		/// <summary>
		/// This stub adds straight to localPosition with no rotation or scale, unlike Unity, whose
		/// default Translate moves along the object's own rotated axes.
		/// </summary>
		public void Translate (float x, float y, float z) { localPosition += new Vector3 (x, y, z); }
	}

	/// <summary>
	/// A Transform whose anchoredPosition is the x, y of localPosition.
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition {
			get { return new Vector2 (localPosition.x, localPosition.y); }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}
	}
}
