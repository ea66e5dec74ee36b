// Replaces the StrangeIoC framework's SignalCommandBinder (strange.extensions.command.impl): the
// keys are signals (a signal type, whose instance comes from the injection binder, or a signal
// instance); a dispatch runs the bound commands with the dispatched values injected by their
// declared types; written from the callers in src/.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.signal.api;

namespace strange.extensions.command.impl
{
	public class SignalCommandBinder : CommandBinder
	{
		private sealed class Hook
		{
			public IBaseSignal signal;
			public Action<IBaseSignal, object[]> listener;
		}

		private readonly Dictionary<object, Hook> hooks = new Dictionary<object, Hook>();

		public override ICommandBinding Bind(object key)
		{
			if (!hooks.ContainsKey(key))
			{
				Hook hook = new Hook { signal = SignalFor(key) };
				hook.listener = (signal, args) => ReactTo(key, args);
				hook.signal.AddListener(hook.listener);
				hooks[key] = hook;
			}
			return base.Bind(key);
		}

		/// The signal instance for the key; a signal type not bound yet is bound as a singleton,
		/// so whoever injects it gets the instance listened to here.
		private IBaseSignal SignalFor(object key)
		{
			Type type = key as Type;
			if (type == null)
				return (IBaseSignal)key;
			if (injectionBinder.GetBinding(type, null) == null)
				injectionBinder.Bind(type).ToSingleton();
			return (IBaseSignal)injectionBinder.GetInstance(type);
		}

		public override void Unbind(object key, object name)
		{
			Hook hook;
			if (name == null && hooks.TryGetValue(key, out hook))
			{
				hook.signal.RemoveListener(hook.listener);
				hooks.Remove(key);
			}
			base.Unbind(key, name);
		}

		protected override IDictionary<Type, object> ValuesFor(object key, object data)
		{
			object[] args = data as object[];
			Hook hook;
			if (args == null || args.Length == 0 || !hooks.TryGetValue(key, out hook))
				return null;
			List<Type> types = hook.signal.GetTypes();
			Dictionary<Type, object> values = new Dictionary<Type, object>();
			for (int i = 0; i < types.Count && i < args.Length; i++)
			{
				if (values.ContainsKey(types[i]))
					throw new InvalidOperationException(key + " dispatches two values of type " + types[i] + "; a command cannot tell them apart");
				values[types[i]] = args[i];
			}
			return values;
		}

		public override void OnRemove()
		{
			foreach (Hook hook in hooks.Values)
				hook.signal.RemoveListener(hook.listener);
			hooks.Clear();
			base.OnRemove();
		}
	}
}
