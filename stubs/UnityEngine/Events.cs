// Stand-in for the Unity engine: UnityEvent and UnityAction (listeners added at run time, and the
// persistent calls that a prefab or scene file gives: a public method of the target object, with a
// fixed argument or with the event's own values).
using System;
using System.Collections.Generic;
using System.Globalization;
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

		/// <summary>Persistent calls: a public method of a behaviour of the target object.</summary>
		internal readonly List<PersistentCall> persistentCalls = new List<PersistentCall>();

		/// <summary>The persistent calls first, as the engine makes them, then the listeners (a snapshot, so listeners may change the list).</summary>
		protected Delegate[] Calls(params object[] values)
		{
			foreach (PersistentCall call in persistentCalls.ToArray())
				call.Invoke(values);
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

	/// <summary>
	/// The method of that name of a behaviour of the target: with the argument object (its
	/// component of the parameter's type) or the argument value (converted to the parameter's
	/// type) when the file gives one, else with the event's values (none, or all of them).
	/// </summary>
	internal sealed class PersistentCall
	{
		internal GameObject Target;
		internal string Method;
		internal GameObject Argument;
		internal string Value;

		internal void Invoke(object[] values)
		{
			if (!Target) return;
			foreach (MonoBehaviour behaviour in Target.GetComponents<MonoBehaviour>())
			{
				foreach (MethodInfo method in behaviour.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
				{
					ParameterInfo[] parameters = method.GetParameters();
					if (method.Name != Method) continue;
					object[] arguments = Arguments(parameters, values);
					if (arguments == null) continue;
					method.Invoke(behaviour, arguments);
					return;
				}
			}
		}

		private object[] Arguments(ParameterInfo[] parameters, object[] values)
		{
			if (Argument != null || Value != null)
			{
				if (parameters.Length != 1) return null;
				Type type = parameters[0].ParameterType;
				if (Argument != null) return new object[] { type == typeof(GameObject) ? (object)Argument : Argument.GetComponent(type) };
				return new object[] { type.IsEnum ? Enum.Parse(type, Value) : Convert.ChangeType(Value, type, CultureInfo.InvariantCulture) };
			}
			return parameters.Length == 0 ? new object[0] : parameters.Length == values.Length ? values : null;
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
		public void Invoke(T0 arg0) { foreach (Delegate d in Calls(arg0)) ((UnityAction<T0>)d)(arg0); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1) { foreach (Delegate d in Calls(arg0, arg1)) ((UnityAction<T0, T1>)d)(arg0, arg1); }
	}

	[Serializable]
	public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1, T2> call) { AddDelegate(call); }
		public void RemoveListener(UnityAction<T0, T1, T2> call) { RemoveDelegate(call); }
		public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (Delegate d in Calls(arg0, arg1, arg2)) ((UnityAction<T0, T1, T2>)d)(arg0, arg1, arg2); }
	}
}
