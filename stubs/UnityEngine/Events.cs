// Stand-in for the Unity engine: UnityEvent and UnityAction (listeners added at run time, and the
// persistent calls that a prefab or scene file gives: a method without values of the target object).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
	public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

	public enum PersistentListenerMode { EventDefined, Void, Object, Int, Float, String, Bool }

	/// <summary>Listeners in the order added; Invoke calls a snapshot, so listeners may change the list.</summary>
	[Serializable]
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> listeners = new List<Delegate>();

		/// <summary>Persistent calls: the target object and the name of a public method without values of one of its behaviours.</summary>
		internal readonly List<KeyValuePair<GameObject, string>> persistentCalls = new List<KeyValuePair<GameObject, string>>();

		/// <summary>The persistent calls first, as the engine makes them, then the listeners (a snapshot, so listeners may change the list).</summary>
		protected Delegate[] Calls()
		{
			foreach (KeyValuePair<GameObject, string> call in persistentCalls.ToArray())
			{
				if (!call.Key) continue;
				foreach (MonoBehaviour behaviour in call.Key.GetComponents<MonoBehaviour>())
				{
					MethodInfo method = behaviour.GetType().GetMethod(call.Value, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
					if (method == null) continue;
					method.Invoke(behaviour, null);
					break;
				}
			}
			return listeners.ToArray();
		}

		protected void AddDelegate(Delegate d) { if (d != null) listeners.Add(d); }

		protected void RemoveDelegate(Delegate d)
		{
			int i = listeners.FindLastIndex(x => x.Equals(d));
			if (i >= 0) listeners.RemoveAt(i);
		}


		public void RemoveAllListeners() { listeners.Clear(); }

		public int GetPersistentEventCount() { return persistentCalls.Count; }

		public string GetPersistentMethodName(int index) { return persistentCalls[index].Value; }

		public void SetPersistentListenerState(int index, UnityEventCallState state) { }
	}

	public enum UnityEventCallState { Off, EditorAndRuntime, RuntimeOnly }

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddDelegate(call); }
		public void RemoveListener(UnityAction call) { RemoveDelegate(call); }
		public void Invoke() { foreach (Delegate d in Calls()) ((UnityAction)d)(); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0) { foreach (Delegate d in Calls()) ((UnityAction<T0>)d)(arg0); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1) { foreach (Delegate d in Calls()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1, T2> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (Delegate d in Calls()) ((UnityAction<T0, T1, T2>)d)(arg0, arg1, arg2); }
	}
}
