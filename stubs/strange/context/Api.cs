// Replaces the StrangeIoC framework's context interfaces and keys (strange.extensions.context.api);
// written from the callers in src/strange.
using System;

namespace strange.extensions.context.api
{
	/// Names under which a context binds its own parts.
	public enum ContextKeys
	{
		CONTEXT,
		CONTEXT_VIEW,
		CONTEXT_DISPATCHER,
		CONTEXT_COMPONENT,
		CROSS_CONTEXT_DISPATCHER,
	}

	/// AUTOMATIC maps the bindings and launches from the constructor; MANUAL_MAPPING leaves
	/// Start to the caller; MANUAL_LAUNCH leaves Launch to the caller.
	[Flags]
	public enum ContextStartupFlags
	{
		AUTOMATIC = 0,
		MANUAL_MAPPING = 1,
		MANUAL_LAUNCH = 2,
	}

	public enum ContextExceptionType
	{
		NO_CONTEXT_VIEW,
		NO_DISPATCHER,
		NO_MEDIATION_BINDER,
	}

	public interface IContext
	{
		IContext Start();

		void Launch();

		IContext AddContext(IContext context);

		IContext RemoveContext(IContext context);

		object GetContextView();

		void AddView(object view);

		void RemoveView(object view);

		object GetComponent<T>();

		object GetComponent<T>(object name);

		void OnRemove();
	}

	/// The object on the scene's root that holds the context.
	public interface IContextView
	{
		IContext context { get; set; }
	}
}
