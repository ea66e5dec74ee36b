/*
 * Defines the exception that contexts throw, tagged with a ContextExceptionType. It also defines
 * the Unity component that holds a context and, when destroyed, removes that context from
 * Context.firstContext.
 */
using UnityEngine;
using System;
using strange.extensions.context.api;
using strange.extensions.mediation.api;

namespace strange.extensions.context.impl
{
	public class ContextException : Exception
	{
		public ContextException ()
		{
		}
		
		public ContextException(string message, ContextExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}
		
		public ContextExceptionType type{get; set;}
	}

    public class ContextView : MonoBehaviour, IContextView, IView
    {
        public IContext context{ get; set; }

		protected virtual void OnDestroy()
		{
			// Both checks guard the call, so a view whose context was never set, or one destroyed
			// when no first context exists, does nothing.
			if (context != null && Context.firstContext != null)
			{
				Context.firstContext.RemoveContext(context);
			}
		}

        public bool requiresContext{ get; set; }

        public bool registeredWithContext{ get; set; }

        public bool autoRegisterWithContext{ get; set; }

        public bool warnIfContextMustSearch { get; set; }
	}
}
