// Stand-in for the Unity engine: UnityEvent and UnityAction: the calls that a prefab's data wires
// to the event (persistent calls, run first) and the listeners added at run time.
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

	/// <summary>
	/// A call that the prefab's data wires to an event: the public method of that name on the target
	/// object's components (or on the target component), with the fixed argument (a value, or an
	/// object of the prefab) when the method takes one, else with the event's own values. In a
	/// prefab file: { "target": "#Prefab/Child", "method": "UI_OnTabClicked", "argument": "3" }.
	/// </summary>
	[Serializable]
	public class PersistentCall
	{
		public Object target;
		public string method;
		public string argument;
		public Object objectArgument;

		internal void Invoke(object[] values)
		{
			Component[] candidates = target is GameObject go ? go.GetComponents<Component>() : new[] { target as Component };
			foreach (Component c in candidates)
			{
				if (c == null) continue;
				foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (m.Name != method || ps.Length > 1) continue;
					object[] args = ps.Length == 0 ? new object[0]
						: objectArgument != null ? new object[] { objectArgument }
						: argument != null ? new object[] { ps[0].ParameterType.IsEnum ? Enum.Parse(ps[0].ParameterType, argument) : Convert.ChangeType(argument, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) }
						: values.Length == 1 ? values : null;
					if (args == null) continue;
					try { m.Invoke(c, args); }
					catch (TargetInvocationException e) when (e.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
					return;
				}
			}
			Debug.LogWarning("persistent call: no method " + method + " on " + target);
		}
	}

	/// <summary>
	/// The prefab's calls, then the listeners in the order added; Invoke calls a snapshot, so
	/// listeners may change the list.
	/// </summary>
	[Serializable]
	public abstract class UnityEventBase
	{
		[NonSerialized] private readonly List<Delegate> listeners = new List<Delegate>();
		[SerializeField] private List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

		protected void InvokePersistent(params object[] values)
		{
			foreach (PersistentCall call in m_PersistentCalls.ToArray())
				if (call != null && call.target != null) call.Invoke(values);
		}

		protected void AddDelegate(Delegate d) { if (d != null) listeners.Add(d); }

		protected void RemoveDelegate(Delegate d)
		{
			int i = listeners.FindLastIndex(x => x.Equals(d));
			if (i >= 0) listeners.RemoveAt(i);
		}

		protected Delegate[] Snapshot() { return listeners.ToArray(); }

		public void RemoveAllListeners() { listeners.Clear(); }

		public int GetPersistentEventCount() { return m_PersistentCalls.Count; }

		public string GetPersistentMethodName(int index) { return m_PersistentCalls[index].method; }

		public void SetPersistentListenerState(int index, UnityEventCallState state) { }
	}

	public enum UnityEventCallState { Off, EditorAndRuntime, RuntimeOnly }

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddDelegate(call); }
		public void RemoveListener(UnityAction call) { RemoveDelegate(call); }
		public void Invoke() { InvokePersistent(); foreach (Delegate d in Snapshot()) ((UnityAction)d)(); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0) { InvokePersistent(arg0); foreach (Delegate d in Snapshot()) ((UnityAction<T0>)d)(arg0); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1) { InvokePersistent(arg0, arg1); foreach (Delegate d in Snapshot()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1, T2> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1, T2 arg2) { InvokePersistent(arg0, arg1, arg2); foreach (Delegate d in Snapshot()) ((UnityAction<T0, T1, T2>)d)(arg0, arg1, arg2); }
	}
}
