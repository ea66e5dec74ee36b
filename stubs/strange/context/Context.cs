// Replaces the StrangeIoC framework's Context (strange.extensions.context.impl): the start-up
// order (addCoreComponents, instantiateCoreComponents, mapBindings, postBindings, Launch), the
// first context that later ones join, and views handed to the context; written from the callers
// in src/strange.
using System.Collections.Generic;
using strange.extensions.context.api;

namespace strange.extensions.context.impl
{
	public class Context : IContext
	{
		/// The first context made; views that find no context on their parents use it.
		public static IContext firstContext;

		private readonly List<IContext> contexts = new List<IContext>();
		protected bool autoStartup;

		public object contextView { get; set; }

		public Context()
		{
		}

		public Context(object view, ContextStartupFlags flags)
		{
			if (firstContext == null)
				firstContext = this;
			else
				firstContext.AddContext(this);
			SetContextView(view);
			IContextView holder = view as IContextView;
			if (holder != null)
				holder.context = this;
			addCoreComponents();
			autoStartup = (flags & ContextStartupFlags.MANUAL_LAUNCH) != ContextStartupFlags.MANUAL_LAUNCH;
			if ((flags & ContextStartupFlags.MANUAL_MAPPING) != ContextStartupFlags.MANUAL_MAPPING)
				Start();
		}

		public Context(object view) : this(view, ContextStartupFlags.AUTOMATIC)
		{
		}

		public Context(object view, bool autoMapping)
			: this(view, autoMapping ? ContextStartupFlags.AUTOMATIC : ContextStartupFlags.MANUAL_MAPPING | ContextStartupFlags.MANUAL_LAUNCH)
		{
		}

		public virtual IContext SetContextView(object view)
		{
			contextView = view;
			return this;
		}

		public virtual object GetContextView()
		{
			return contextView;
		}

		protected virtual void addCoreComponents()
		{
		}

		protected virtual void instantiateCoreComponents()
		{
		}

		protected virtual void mapBindings()
		{
		}

		protected virtual void postBindings()
		{
		}

		public virtual IContext Start()
		{
			instantiateCoreComponents();
			mapBindings();
			postBindings();
			if (autoStartup)
				Launch();
			return this;
		}

		public virtual void Launch()
		{
		}

		public virtual IContext AddContext(IContext context)
		{
			if (context != this && !contexts.Contains(context))
				contexts.Add(context);
			return this;
		}

		/// Removing the first context itself (as its view's OnDestroy does) clears firstContext, so
		/// the next context made is the first again.
		public virtual IContext RemoveContext(IContext context)
		{
			contexts.Remove(context);
			if (context == firstContext)
				firstContext = null;
			context.OnRemove();
			return this;
		}

		public virtual object GetComponent<T>()
		{
			return GetComponent<T>(null);
		}

		public virtual object GetComponent<T>(object name)
		{
			return null;
		}

		public virtual void AddView(object view)
		{
		}

		public virtual void RemoveView(object view)
		{
		}

		public virtual void OnRemove()
		{
		}
	}
}
