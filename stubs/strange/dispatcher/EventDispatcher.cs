// Replaces the StrangeIoC framework's event dispatcher (strange.extensions.dispatcher.api,
// strange.extensions.dispatcher.eventdispatcher.api/impl): a dispatch goes to every triggerable
// (command binder, sequencer) that was added to it; written from the callers in src/strange.
using System.Collections.Generic;

namespace strange.extensions.dispatcher.api
{
	/// Reacts to an event key and its data.
	public interface ITriggerable
	{
		bool Trigger<T>(object data);

		bool Trigger(object key, object data);
	}

	/// Passes its events on to the triggerables added to it.
	public interface ITriggerProvider
	{
		void AddTriggerable(ITriggerable target);

		void RemoveTriggerable(ITriggerable target);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.api
{
	public interface IEventDispatcher
	{
		void Dispatch(object eventType, object data);
	}
}

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	using strange.extensions.dispatcher.api;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class EventDispatcher : IEventDispatcher, ITriggerProvider, ITriggerable
	{
		private readonly List<ITriggerable> triggerables = new List<ITriggerable>();

		public void AddTriggerable(ITriggerable target)
		{
			if (target != null && !triggerables.Contains(target))
				triggerables.Add(target);
		}

		public void RemoveTriggerable(ITriggerable target)
		{
			triggerables.Remove(target);
		}

		public void Dispatch(object eventType, object data)
		{
			foreach (ITriggerable target in triggerables.ToArray())
				target.Trigger(eventType, data);
		}

		public bool Trigger<T>(object data)
		{
			return Trigger(typeof(T), data);
		}

		public bool Trigger(object key, object data)
		{
			Dispatch(key, data);
			return true;
		}
	}
}
