// Replaces the StrangeIoC framework's View and Mediator (strange.extensions.mediation.impl): a
// view registers with its context when it wakes (the context of the nearest ContextView on its
// parents, else the first context) and leaves it when destroyed; its mediators are added beside
// it on its GameObject; written from the callers in src/.
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour, IView
	{
		private IContext registeredContext;

		public bool requiresContext { get; set; } = true;

		public bool registeredWithContext { get; set; }

		public bool autoRegisterWithContext { get; set; } = true;

		protected virtual void Awake()
		{
			if (autoRegisterWithContext && !registeredWithContext)
				bubbleToContext(this, true, false);
		}

		/// A view that found no context on Awake tries once more here.
		protected virtual void Start()
		{
			if (autoRegisterWithContext && !registeredWithContext)
				bubbleToContext(this, true, true);
		}

		protected virtual void OnDestroy()
		{
			bubbleToContext(this, false, false);
		}

		protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
		{
			if (!toAdd)
			{
				if (registeredContext != null)
					registeredContext.RemoveView(view);
				registeredContext = null;
				return;
			}
			IContext context = FindContext(view);
			if (context == null)
			{
				if (finalTry && requiresContext)
					Debug.LogWarning(view.GetType().Name + " found no context to register with");
				return;
			}
			registeredContext = context;
			context.AddView(view);
		}

		private static IContext FindContext(MonoBehaviour view)
		{
			for (Transform t = view.transform; t != null; t = t.parent)
			{
				ContextView holder = t.GetComponent<ContextView>();
				if (holder != null && holder.context != null)
					return holder.context;
			}
			return Context.firstContext;
		}
	}

	public class Mediator : MonoBehaviour
	{
		/// Called after injection, before OnRegister.
		public virtual void PreRegister()
		{
		}

		/// Called once the mediator is injected with its view and bindings.
		public virtual void OnRegister()
		{
		}

		/// Called when its view is destroyed, before the mediator is destroyed.
		public virtual void OnRemove()
		{
		}
	}
}
