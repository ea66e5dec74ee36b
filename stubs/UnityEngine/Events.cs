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

		/// <summary>Persistent calls: a public method of a behaviour of the target object, without values, with
		/// the argument object (or its component of the method's one parameter type) or with a fixed value.</summary>
		internal readonly List<PersistentCall> persistentCalls = new List<PersistentCall>();

		/// <summary>The persistent calls first, as the engine makes them, then the listeners (a snapshot, so listeners may change the list).</summary>
		protected Delegate[] Calls()
		{
			foreach (PersistentCall call in persistentCalls.ToArray())
				call.Invoke();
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

		public string GetPersistentMethodName(int index) { return persistentCalls[index].Method; }

		public void SetPersistentListenerState(int index, UnityEventCallState state) { }
	}

	public enum UnityEventCallState { Off, EditorAndRuntime, RuntimeOnly }

	internal sealed class PersistentCall
	{
		internal GameObject Target;
		internal string Method;
		internal GameObject Argument;
		internal object Value;

		internal void Invoke()
		{
			if (!Target) return;
			bool withValue = Argument != null || Value != null;
			foreach (MonoBehaviour behaviour in Target.GetComponents<MonoBehaviour>())
			{
				foreach (MethodInfo method in behaviour.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
				{
					ParameterInfo[] parameters = method.GetParameters();
					if (method.Name != Method || parameters.Length != (withValue ? 1 : 0)) continue;
					Type type = withValue ? parameters[0].ParameterType : null;
					object[] values = !withValue ? null : new object[] { Value != null ? Convert.ChangeType(Value, type) : type == typeof(GameObject) ? (object)Argument : Argument.GetComponent(type) };
					method.Invoke(behaviour, values);
					return;
				}
			}
		}
	}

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
