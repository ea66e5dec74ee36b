// Replaces the StrangeIoC framework's MediationBinder (strange.extensions.mediation.impl): view
// types bound to mediator types; a woken view is injected and gets its mediators as components on
// its GameObject, injected with the view and given PreRegister/OnRegister; a destroyed view's
// mediators get OnRemove and are destroyed; written from the callers in src/.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace strange.extensions.mediation.impl
{
	public class MediationBinding : Binding, IMediationBinding
	{
		public MediationBinding(BindingResolver resolver) : base(resolver)
		{
			valueBinding.constraint = BindingConstraintType.MANY;
		}

		public override IMediationBinding To<T>()
		{
			return To(typeof(T));
		}

		public override IMediationBinding To(object o)
		{
			base.To(o);
			return this;
		}
	}

	public class MediationBinder : Binder, IMediationBinder
	{
		private readonly Dictionary<IView, List<Mediator>> mediated = new Dictionary<IView, List<Mediator>>();

		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		public override IBinding GetRawBinding()
		{
			return new MediationBinding(resolver);
		}

		public override IMediationBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public override IMediationBinding Bind(object key)
		{
			return (IMediationBinding)(GetBinding(key, null) ?? base.Bind(key));
		}

		public IMediationBinding BindView<T>()
		{
			return Bind<T>();
		}

		public void Trigger(MediationEvent evt, IView view)
		{
			if (view == null)
				return;
			if (evt == MediationEvent.AWAKE)
				Mediate(view);
			else if (evt == MediationEvent.DESTROYED)
				Unmediate(view);
		}

		private void Mediate(IView view)
		{
			if (mediated.ContainsKey(view))
				return;
			List<Mediator> mediators = new List<Mediator>();
			mediated[view] = mediators;
			injectionBinder.injector.Inject(view);
			IBinding binding = GetBinding(view.GetType(), null);
			object[] types = binding == null ? null : binding.value as object[];
			if (types != null)
			{
				// The mediator's view property may be typed as the view's class or any class above
				// it (up to MonoBehaviour).
				Dictionary<Type, object> values = new Dictionary<Type, object>();
				for (Type t = view.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					values[t] = view;
				GameObject gameObject = ((MonoBehaviour)view).gameObject;
				foreach (object type in types)
				{
					Mediator mediator = (Mediator)gameObject.AddComponent((Type)type);
					mediators.Add(mediator);
					injectionBinder.injector.Inject(mediator, values);
					mediator.PreRegister();
					mediator.OnRegister();
				}
			}
			view.registeredWithContext = true;
		}

		private void Unmediate(IView view)
		{
			List<Mediator> mediators;
			if (!mediated.TryGetValue(view, out mediators))
				return;
			mediated.Remove(view);
			foreach (Mediator mediator in mediators)
			{
				mediator.OnRemove();
				UnityEngine.Object.Destroy(mediator);
			}
			view.registeredWithContext = false;
		}
	}
}
