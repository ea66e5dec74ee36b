using System;
using System.Collections.Generic;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.context.impl
{
	public class CrossContextBridge : Binder, ITriggerable
	{
		protected HashSet<object> eventsInProgress = new HashSet<object>();

		[Inject(ContextKeys.CROSS_CONTEXT_DISPATCHER)]
		public IEventDispatcher crossContextDispatcher{get;set;}

		/// <summary>
		/// Runs the resolver straight after binding the key, so the binding is resolved as soon as
		/// it is created.
		/// </summary>
		public override IBinding Bind(object key)
		{
			IBinding binding = this.GetRawBinding();
			binding.Bind (key);
			this.resolver(binding);
			return binding;
		}

		public new bool Trigger<T>(object data)
		{
			return this.Trigger(typeof(T), data);
		}
		
		/// Every time the context fires events here, we want to in turn dispatch the event
		/// over the 'cross context' bus. But we only allow this to happen if we're not already
		/// in a dispatch, lest we start an infinite regression.
		public new bool Trigger(object key, object data)
		{
			IBinding binding = this.GetBinding(key, null);
			// Only keys with a binding are relayed. A key already being dispatched is skipped, so
			// an event echoed back across contexts cannot recurse.
			if (binding != null && !eventsInProgress.Contains(key))
			{
				eventsInProgress.Add (key);
				this.crossContextDispatcher.Dispatch(key, data);
				eventsInProgress.Remove (key);
			}
			// Always reports true, whether or not the event was relayed.
			return true;
		}
		
    }
}
