// Stand-in for the Unity engine: GameObject, the holder of components with its active state and
// its transform (always a RectTransform here, so that UI code finds one on any object).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		internal bool isAsset; // a loaded prefab: outside the scene, no lifecycle
		private bool active = true;
		private Transform transformComponent;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, null) { }

		public GameObject(string name, params Type[] components)
		{
			RawName = name;
			transformComponent = new RectTransform();
			AttachComponent(transformComponent);
			Registry.Register(this);
			if (components != null)
				foreach (Type t in components) AddComponent(t);
		}

		/// <summary>An inactive copy target for Instantiate (activated once filled).</summary>
		internal GameObject(string name, bool inactiveShell)
		{
			RawName = name;
			active = !inactiveShell;
			transformComponent = new RectTransform();
			AttachComponent(transformComponent);
			Registry.Register(this);
		}

		internal void SetActiveSilently(bool value) { active = value; }

		internal void ActivateAfterClone(bool value) { if (value) SetActive(true); }

		public Transform transform { get { ThrowIfDestroyed(); return transformComponent; } }
		internal Transform RawTransform { get { return transformComponent; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is accepted here, and CompareTag below only compares strings; Unity rejects a
		/// tag that is not defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool isStatic { get; set; }
		/// <summary>
		/// Always the active scene in this stub, where Unity gives the scene the object belongs to.
		/// </summary>
		public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

		public bool CompareTag(string tag) { return this.tag == tag; }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform t = transformComponent;
				for (; t.RawParent != null; t = t.RawParent)
					if (!t.attachedTo.active) return false;
				return t.attachedTo.active && !t.attachedTo.isAsset && !destroyed;
			}
		}

		private bool ActiveIgnoringAsset()
		{
			for (Transform t = transformComponent; t != null; t = t.RawParent)
				if (!t.attachedTo.active) return false;
			return !destroyed;
		}

		public void SetActive(bool value)
		{
			if (active == value || destroyed) return;
			bool wasActive = activeInHierarchy;
			active = value;
			Lifecycle.HierarchyActiveChanged(this, wasActive);
		}

		// --- components ---

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			ThrowIfDestroyed();
			if (typeof(Transform).IsAssignableFrom(componentType)) return transformComponent;
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (needed != null && GetComponent(needed) == null && !needed.IsAbstract) AddComponent(needed);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			if (c is MonoBehaviour) SerializedFields.CreateMissingSerializableFields(c, 0);
			AttachComponent(c);
			Lifecycle.ComponentAdded(c);
			return c;
		}

		internal void AttachComponent(Component c)
		{
			c.attachedTo = this;
			components.Add(c);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			return null;
		}

		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }

		public T[] GetComponents<T>() { List<T> l = new List<T>(); GetComponents(l); return l.ToArray(); }

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) results.Add(t);
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> l = new List<Component>();
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) l.Add(c);
			return l.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			foreach (GameObject go in Walk(includeInactive))
			{
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> l = new List<T>();
			GetComponentsInChildren(includeInactive, l);
			return l.ToArray();
		}

		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			foreach (GameObject go in Walk(includeInactive))
				foreach (Component c in go.components)
					if (!c.destroyed && c is T t) results.Add(t);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> l = new List<Component>();
			foreach (GameObject go in Walk(includeInactive))
				l.AddRange(go.GetComponents(type));
			return l.ToArray();
		}

		public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

		public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }

		public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }

		public Component GetComponentInParent(Type type, bool includeInactive)
		{
			for (Transform t = transformComponent; t != null; t = t.RawParent)
			{
				if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			List<T> l = new List<T>();
			for (Transform t = transformComponent; t != null; t = t.RawParent)
				if (includeInactive || t.gameObject.activeInHierarchy)
					foreach (Component c in t.gameObject.components)
						if (!c.destroyed && c is T x) l.Add(x);
			return l.ToArray();
		}

		/// <summary>This object and its descendants, depth first; inactive branches only if asked.</summary>
		internal IEnumerable<GameObject> Walk(bool includeInactive)
		{
			if (destroyed || (!includeInactive && !ActiveIgnoringAsset())) yield break;
			yield return this;
			foreach (Transform child in transformComponent.ChildrenSnapshot())
				foreach (GameObject go in child.gameObject.Walk(includeInactive))
					yield return go;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !c.destroyed)
					received |= Lifecycle.InvokeWithArgument(mb, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// The options argument is ignored here, so a missing receiver is never logged; Unity
			// logs an error under RequireReceiver.
			foreach (GameObject go in Walk(false)) go.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
		}

		// --- finding ---

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				int slash = path.IndexOf('/');
				string rootName = slash < 0 ? path : path.Substring(0, slash);
				foreach (GameObject root in Registry.Roots())
					if (root.RawName == rootName && root.activeInHierarchy)
					{
						if (slash < 0) return root;
						Transform t = root.transformComponent.Find(path.Substring(slash + 1));
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in Registry.AllObjects())
				if (go.RawName == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Registry.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> l = new List<GameObject>();
			foreach (GameObject go in Registry.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) l.Add(go);
			return l.ToArray();
		}

		/// <summary>
		/// Gives an empty object named after the type, where Unity also adds a mesh filter, a
		/// renderer and a collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
