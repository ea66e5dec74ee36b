// Replaces the StrangeIoC framework's signals (strange.extensions.signal.impl): BaseSignal and
// Signal with 0 to 4 typed values; AddListener, AddOnce, RemoveListener, RemoveAllListeners and
// Dispatch. Listeners run in the order added; a listener added twice runs once; listeners added
// or removed during a dispatch take effect from the next one. Written from the callers in src/.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.impl
{
	/// The listeners of one signal, each either kept or run once.
	internal sealed class Listeners<TDelegate> where TDelegate : Delegate
	{
		private readonly List<KeyValuePair<TDelegate, bool>> entries = new List<KeyValuePair<TDelegate, bool>>();

		public void Add(TDelegate callback, bool once)
		{
			if (callback == null)
				return;
			Remove(callback);
			entries.Add(new KeyValuePair<TDelegate, bool>(callback, once));
		}

		public void Remove(TDelegate callback)
		{
			entries.RemoveAll(e => e.Key.Equals(callback));
		}

		public void Clear()
		{
			entries.Clear();
		}

		/// The listeners to call now; the run-once ones are taken out first.
		public TDelegate[] TakeForDispatch()
		{
			TDelegate[] result = new TDelegate[entries.Count];
			for (int i = 0; i < result.Length; i++)
				result[i] = entries[i].Key;
			entries.RemoveAll(e => e.Value);
			return result;
		}
	}

	public class BaseSignal : IBaseSignal
	{
		private readonly Listeners<Action<IBaseSignal, object[]>> baseListeners = new Listeners<Action<IBaseSignal, object[]>>();

		public void AddListener(Action<IBaseSignal, object[]> callback)
		{
			baseListeners.Add(callback, false);
		}

		public void AddOnce(Action<IBaseSignal, object[]> callback)
		{
			baseListeners.Add(callback, true);
		}

		public void RemoveListener(Action<IBaseSignal, object[]> callback)
		{
			baseListeners.Remove(callback);
		}

		public void Dispatch(object[] args)
		{
			foreach (Action<IBaseSignal, object[]> callback in baseListeners.TakeForDispatch())
				callback(this, args);
		}

		public virtual List<Type> GetTypes()
		{
			return new List<Type>();
		}
	}

	public class Signal : BaseSignal
	{
		private readonly Listeners<Action> listeners = new Listeners<Action>();

		public void AddListener(Action callback)
		{
			listeners.Add(callback, false);
		}

		public void AddOnce(Action callback)
		{
			listeners.Add(callback, true);
		}

		public void RemoveListener(Action callback)
		{
			listeners.Remove(callback);
		}

		/// Removes the listeners added with an Action; those of the base signal (the command
		/// binder's) stay.
		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Dispatch()
		{
			foreach (Action callback in listeners.TakeForDispatch())
				callback();
			Dispatch(new object[0]);
		}

	}

	public class Signal<T> : BaseSignal
	{
		private readonly Listeners<Action<T>> listeners = new Listeners<Action<T>>();

		public void AddListener(Action<T> callback)
		{
			listeners.Add(callback, false);
		}

		public void AddOnce(Action<T> callback)
		{
			listeners.Add(callback, true);
		}

		public void RemoveListener(Action<T> callback)
		{
			listeners.Remove(callback);
		}

		/// Removes the listeners added with an Action<T>; those of the base signal (the command
		/// binder's) stay.
		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Dispatch(T value)
		{
			foreach (Action<T> callback in listeners.TakeForDispatch())
				callback(value);
			Dispatch(new object[] { value });
		}

		public override List<Type> GetTypes()
		{
			List<Type> result = new List<Type>();
			result.Add(typeof(T));
			return result;
		}
	}

	public class Signal<T1, T2> : BaseSignal
	{
		private readonly Listeners<Action<T1, T2>> listeners = new Listeners<Action<T1, T2>>();

		public void AddListener(Action<T1, T2> callback)
		{
			listeners.Add(callback, false);
		}

		public void AddOnce(Action<T1, T2> callback)
		{
			listeners.Add(callback, true);
		}

		public void RemoveListener(Action<T1, T2> callback)
		{
			listeners.Remove(callback);
		}

		/// Removes the listeners added with an Action<T1, T2>; those of the base signal (the command
		/// binder's) stay.
		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Dispatch(T1 value1, T2 value2)
		{
			foreach (Action<T1, T2> callback in listeners.TakeForDispatch())
				callback(value1, value2);
			Dispatch(new object[] { value1, value2 });
		}

		public override List<Type> GetTypes()
		{
			List<Type> result = new List<Type>();
			result.Add(typeof(T1));
			result.Add(typeof(T2));
			return result;
		}
	}

	public class Signal<T1, T2, T3> : BaseSignal
	{
		private readonly Listeners<Action<T1, T2, T3>> listeners = new Listeners<Action<T1, T2, T3>>();

		public void AddListener(Action<T1, T2, T3> callback)
		{
			listeners.Add(callback, false);
		}

		public void AddOnce(Action<T1, T2, T3> callback)
		{
			listeners.Add(callback, true);
		}

		public void RemoveListener(Action<T1, T2, T3> callback)
		{
			listeners.Remove(callback);
		}

		/// Removes the listeners added with an Action<T1, T2, T3>; those of the base signal (the command
		/// binder's) stay.
		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Dispatch(T1 value1, T2 value2, T3 value3)
		{
			foreach (Action<T1, T2, T3> callback in listeners.TakeForDispatch())
				callback(value1, value2, value3);
			Dispatch(new object[] { value1, value2, value3 });
		}

		public override List<Type> GetTypes()
		{
			List<Type> result = new List<Type>();
			result.Add(typeof(T1));
			result.Add(typeof(T2));
			result.Add(typeof(T3));
			return result;
		}
	}

	public class Signal<T1, T2, T3, T4> : BaseSignal
	{
		private readonly Listeners<Action<T1, T2, T3, T4>> listeners = new Listeners<Action<T1, T2, T3, T4>>();

		public void AddListener(Action<T1, T2, T3, T4> callback)
		{
			listeners.Add(callback, false);
		}

		public void AddOnce(Action<T1, T2, T3, T4> callback)
		{
			listeners.Add(callback, true);
		}

		public void RemoveListener(Action<T1, T2, T3, T4> callback)
		{
			listeners.Remove(callback);
		}

		/// Removes the listeners added with an Action<T1, T2, T3, T4>; those of the base signal (the command
		/// binder's) stay.
		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Dispatch(T1 value1, T2 value2, T3 value3, T4 value4)
		{
			foreach (Action<T1, T2, T3, T4> callback in listeners.TakeForDispatch())
				callback(value1, value2, value3, value4);
			Dispatch(new object[] { value1, value2, value3, value4 });
		}

		public override List<Type> GetTypes()
		{
			List<Type> result = new List<Type>();
			result.Add(typeof(T1));
			result.Add(typeof(T2));
			result.Add(typeof(T3));
			result.Add(typeof(T4));
			return result;
		}
	}
}
