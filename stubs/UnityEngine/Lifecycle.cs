// Stand-in for the Unity engine: the scene registry and the component lifecycle (magic methods
// Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy found by reflection).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Every live GameObject and MonoBehaviour, and the destroys waiting for the end of a frame.</summary>
	internal static class Registry
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static GameObject[] AllObjects() { return objects.ToArray(); }

		internal static IEnumerable<GameObject> Roots()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.RawTransform.RawParent == null) yield return go;
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.components.ToArray())
					if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
		}

		/// <summary>Destroys what Destroy asked for and is due by now.</summary>
		internal static void RunPendingDestroys()
		{
			if (pendingDestroys.Count == 0) return;
			List<KeyValuePair<Object, float>> due = pendingDestroys.FindAll(p => p.Value <= Time.time);
			pendingDestroys.RemoveAll(p => p.Value <= Time.time);
			foreach (KeyValuePair<Object, float> p in due) DestroyNow(p.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go) DestroyGameObject(go);
			else if (obj is Transform t) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject '" + t.RawName + "' instead.");
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.enableSent) { mb.enableSent = false; Lifecycle.Invoke(mb, "OnDisable"); }
					if (mb.awoken) Lifecycle.Invoke(mb, "OnDestroy");
					Coroutines.Stop(mb, x => true);
					Invokes.Cancel(mb, null);
					behaviours.Remove(mb);
				}
				c.destroyed = true;
				c.attachedTo?.components.Remove(c);
			}
			else
			{
				if (obj is ScriptableObject) { Lifecycle.Invoke(obj, "OnDisable"); Lifecycle.Invoke(obj, "OnDestroy"); }
				obj.destroyed = true;
			}
		}

		private static void DestroyGameObject(GameObject root)
		{
			List<GameObject> tree = new List<GameObject>(root.Walk(true));
			foreach (GameObject go in tree)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enableSent) { mb.enableSent = false; Lifecycle.Invoke(mb, "OnDisable"); }
			foreach (GameObject go in tree)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb)
					{
						if (mb.awoken && !mb.destroyed) Lifecycle.Invoke(mb, "OnDestroy");
						Coroutines.Stop(mb, x => true);
						Invokes.Cancel(mb, null);
						behaviours.Remove(mb);
					}
			root.RawTransform.DetachFromParent();
			foreach (GameObject go in tree)
			{
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
			}
		}

		/// <summary>Destroys every object (or every object not kept with DontDestroyOnLoad) at once.</summary>
		internal static void Clear(bool keepDontDestroy)
		{
			foreach (GameObject go in Roots())
				if (!keepDontDestroy || !go.keptOnLoad) DestroyNow(go);
			if (!keepDontDestroy)
			{
				objects.Clear();
				behaviours.Clear();
				pendingDestroys.Clear();
			}
		}
	}

	internal static class Lifecycle
	{
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>The parameterless (or one-parameter) method of that name on the type or its bases, any visibility.</summary>
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
					{
						if (found == null || m.GetParameters().Length == 0) found = m;
					}
				if (found != null) break;
			}
			methods[(type, name)] = found;
			return found;
		}

		/// <summary>Calls a magic method if the object has one; an exception is logged and does not spread.</summary>
		internal static object Invoke(Object target, string name)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return null;
			return Call(target, m, null);
		}

		internal static bool InvokeWithArgument(Object target, string name, object value)
		{
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null) return false;
			Call(target, m, m.GetParameters().Length == 1 ? new[] { value } : null);
			return true;
		}

		private static object Call(Object target, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(target, args);
				if (result is System.Collections.IEnumerator e && target is MonoBehaviour mb && !mb.destroyed && mb.attachedTo.activeInHierarchy)
					Coroutines.Start(mb, e, null); // a magic method written as a coroutine (IEnumerator Start) runs as one
				return result;
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException ?? ex, target);
				return null;
			}
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Invoke(mb, "Awake");
		}

		internal static void Enable(MonoBehaviour mb)
		{
			if (mb.enableSent || mb.destroyed || !mb.enabled) return;
			mb.enableSent = true;
			Invoke(mb, "OnEnable");
		}

		internal static void ComponentAdded(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			Registry.behaviours.Add(mb);
			if (!mb.attachedTo.activeInHierarchy) return;
			Awake(mb);
			Enable(mb);
		}

		/// <summary>After SetActive or a parent change: Awake/OnEnable or OnDisable down the hierarchy.</summary>
		internal static void HierarchyActiveChanged(GameObject go, bool wasActive)
		{
			bool nowActive = go.activeInHierarchy;
			if (wasActive == nowActive) return;
			if (nowActive)
			{
				foreach (GameObject g in go.Walk(false))
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb && !mb.destroyed && g.activeInHierarchy)
						{
							Awake(mb);
							Enable(mb);
						}
			}
			else
			{
				foreach (GameObject g in go.Walk(true))
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb)
						{
							if (mb.enableSent) { mb.enableSent = false; Invoke(mb, "OnDisable"); }
							Coroutines.Stop(mb, x => true);
						}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || mb.destroyed || !mb.attachedTo.activeInHierarchy) return;
			if (mb.enabled) Enable(mb);
			else if (mb.enableSent) { mb.enableSent = false; Invoke(mb, "OnDisable"); }
		}

		internal static void RunStarts()
		{
			foreach (MonoBehaviour mb in Registry.behaviours.ToArray())
				if (!mb.started && !mb.destroyed && mb.enabled && mb.awoken && mb.attachedTo.activeInHierarchy)
				{
					mb.started = true;
					Invoke(mb, "Start");
				}
		}

		internal static void RunUpdates(string name)
		{
			foreach (MonoBehaviour mb in Registry.behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.enabled && mb.attachedTo.activeInHierarchy)
					Invoke(mb, name);
		}

		/// <summary>A magic method on the awoken behaviours of one object (OnTransformChildrenChanged ...).</summary>
		internal static void SendToObject(GameObject go, string name)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Invoke(mb, name);
		}

		internal static void Broadcast(string name, object argument)
		{
			foreach (MonoBehaviour mb in Registry.behaviours.ToArray())
				if (!mb.destroyed && mb.attachedTo.activeInHierarchy)
					InvokeWithArgument(mb, name, argument);
		}
	}
}
