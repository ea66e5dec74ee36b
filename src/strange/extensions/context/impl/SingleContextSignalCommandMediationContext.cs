/*
 * Sets up a single context whose commands are bound to signals. addCoreComponents registers the
 * core binders as injection bindings. instantiateCoreComponents resolves them and connects the
 * command binder and sequencer to the context dispatcher. mapBindings binds the
 * initialization-complete signal to the game's startup command; Launch dispatches that signal and
 * then removes both of its bindings. Views that arrive before a mediation binder exists are kept
 * in a static cache, which postBindings mediates and then empties.
 */
using UnityEngine;
using System;
using strange.framework.api;
using strange.framework.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.implicitBind.impl;
using strange.extensions.sequencer.api;
using strange.extensions.sequencer.impl;
using strange.extensions.signal.signalDispatcher.impl;

namespace strange.extensions.context.impl
{
	public class SingleContextSignalCommandMediationContext : Context, IInjectionBinderProvider
	{
		/// <summary>
		/// Created lazily by the InjectionBinder getter, so assigning the property first replaces
		/// the default InjectionBinder.
		/// </summary>
		private IInjectionBinder injectionBinder;

		/// <summary>
		/// Static, so views cached by AddView are shared by every instance of this class until
		/// mediateViewCache replaces the cache.
		/// </summary>
		protected static ISemiBinding ViewCache = new SemiBinding();

		public SingleContextSignalCommandMediationContext () : base()
		{
		}

		public SingleContextSignalCommandMediationContext (MonoBehaviour view) : base(view)
		{
		}

		public SingleContextSignalCommandMediationContext (MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
		{
		}

		public SingleContextSignalCommandMediationContext (MonoBehaviour view, bool autoMapping) : base(view, autoMapping)
		{
		}

		public IInjectionBinder InjectionBinder {
			get {
				if (injectionBinder == null) {
					injectionBinder = new InjectionBinder ();
				}
				return injectionBinder as IInjectionBinder;
			}
			set {
				injectionBinder = value;
			}
		}

		public ICommandBinder CommandBinder { get; set; }

		public IEventDispatcher Dispatcher { get; set; }

		public IMediationBinder MediationBinder { get; set; }

		public IImplicitBinder ImplicitBinder { get; set; }

		public ISequencer Sequencer { get; set; }

		public override IContext SetContextView(object view)
		{
			// The as cast turns any view that is not a MonoBehaviour into null, and the check
			// below then rejects it with NO_CONTEXT_VIEW.
			contextView = view as MonoBehaviour;
			if (contextView == null)
				throw new ContextException("SingleContextSignalCommandMediationContext requires a ContextView of type MonoBehaviour", ContextExceptionType.NO_CONTEXT_VIEW);
			return this;
		}

		override protected void addCoreComponents()
		{
			base.addCoreComponents();
			// One binding under two keys, so requests for either IInstanceProvider or
			// IInjectionBinder receive this same binder.
			InjectionBinder.Bind<IInstanceProvider>().Bind<IInjectionBinder>().ToValue(InjectionBinder);
			InjectionBinder.Bind<IContext>().ToValue(this).ToName(ContextKeys.CONTEXT);
			InjectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			// The unnamed dispatcher binding is not marked singleton, while the CONTEXT_DISPATCHER
			// binding below is, so the two names resolve differently.
			InjectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>();//default local dispatcher
			InjectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>().ToSingleton().ToName(ContextKeys.CONTEXT_DISPATCHER); //default context dispatcher
			InjectionBinder.Bind<IMediationBinder>().To<MediationBinder>().ToSingleton();
			InjectionBinder.Bind<ISequencer>().To<EventSequencer>().ToSingleton();
			InjectionBinder.Bind<IImplicitBinder>().To<ImplicitBinder>().ToSingleton();
			// A singleton, so every GetInstance call, including the one in Launch, returns one
			// signal object.
			InjectionBinder.Bind<StrangeInitializationCompleteSignal>().ToSingleton();
		}

		protected override void instantiateCoreComponents()
		{
			base.instantiateCoreComponents();
			//Check check that the contextView is a MonoBehaviour.
			//If not, then we throw an exception.
			if (!(contextView is MonoBehaviour))
				throw new ContextException("SingleContextSignalCommandMediationContext requires a ContextView of type MonoBehaviour", ContextExceptionType.NO_CONTEXT_VIEW);
			//Bind the context view's GameObject and the context view component
			InjectionBinder.Bind<GameObject>().ToValue((contextView as MonoBehaviour).gameObject).ToName(ContextKeys.CONTEXT_VIEW);

            // Binds the view component under its concrete game type with the CONTEXT_COMPONENT
            // name, so it can be injected by that type.
            InjectionBinder.Bind<com.elroria.warlands.startup.GameStrangeContextView>()
                .ToValue(contextView)
                .ToName(ContextKeys.CONTEXT_COMPONENT);
			// Resolving here fills the properties that mapBindings, AddView and mediateViewCache
			// depend on; the dispatcher is fetched by name to get the shared context dispatcher.
			CommandBinder = InjectionBinder.GetInstance<ICommandBinder>() as ICommandBinder;
			Dispatcher = InjectionBinder.GetInstance<IEventDispatcher>(ContextKeys.CONTEXT_DISPATCHER) as IEventDispatcher;
			MediationBinder = InjectionBinder.GetInstance<IMediationBinder>() as IMediationBinder;
			Sequencer = InjectionBinder.GetInstance<ISequencer>() as ISequencer;
			ImplicitBinder = InjectionBinder.GetInstance<IImplicitBinder>() as IImplicitBinder;

			// Registering the command binder and sequencer as triggerables lets events dispatched
			// on the context dispatcher reach them; a dispatcher without ITriggerProvider stops
			// startup with NO_DISPATCHER.
			ITriggerProvider triggerProvider = Dispatcher as ITriggerProvider;
			if (triggerProvider != null)
			{
                triggerProvider.AddTriggerable(CommandBinder as ITriggerable);
                triggerProvider.AddTriggerable(Sequencer as ITriggerable);
			}
			else {
				throw new ContextException("SingleContextSignalCommandMediationContext requires an IEventDispatcher which is an ITriggerProvider. Properly there is something missing in SingleContextSignalCommandMediationContext class", ContextExceptionType.NO_DISPATCHER);
			}
		}

		override protected void mapBindings()
		{
			base.mapBindings();

            // Launch dispatches this signal and then unbinds this pair.
            CommandBinder.Bind<StrangeInitializationCompleteSignal>().To<com.elroria.warlands.startup.strange.InitializeStrangeGameCommand>();
		}

		override protected void postBindings()
		{
			// Does not call the base method; it only mediates views cached before the mediation
			// binder existed.
			mediateViewCache();
		}

		override public void Launch()
		{
            base.Launch();

            // Dispatching after base.Launch and unbinding afterward means later requests for the
            // signal or its command find no binding.
            InjectionBinder.GetInstance<StrangeInitializationCompleteSignal>().Dispatch();

            CommandBinder.Unbind<StrangeInitializationCompleteSignal>();
            InjectionBinder.Unbind<StrangeInitializationCompleteSignal>();
		}

		override public object GetComponent<T>()
		{
			return GetComponent<T>(null);
		}

		override public object GetComponent<T>(object name)
		{
			// Checking the binding first makes an unbound type or name return null rather than
			// asking the binder to resolve it.
			IInjectionBinding binding = InjectionBinder.GetBinding<T>(name);
			if (binding != null)
			{
				return InjectionBinder.GetInstance<T>(name);
			}
			return null;
		}

		override public void AddView(object view)
		{
			// Views reported before instantiateCoreComponents sets MediationBinder are cached, and
			// mediateViewCache later replays them as AWAKE.
			if (MediationBinder != null)
			{
				MediationBinder.Trigger(MediationEvent.AWAKE, view as IView);
			}
			else {
				cacheView(view as MonoBehaviour);
			}
		}

		override public void RemoveView(object view)
		{
			MediationBinder.Trigger(MediationEvent.DESTROYED, view as IView);
		}

		virtual protected void cacheView(MonoBehaviour view)
		{
			// Switching from ONE to MANY lets the cache hold every view rather than just the last,
			// and its value then comes back as an array.
			if (ViewCache.constraint.Equals(BindingConstraintType.ONE))
				ViewCache.constraint = BindingConstraintType.MANY;
			ViewCache.Add(view);
		}

		virtual protected void mediateViewCache()
		{
			if (MediationBinder == null)
				throw new ContextException("SingleContextSignalCommandMediationContext cannot mediate views without a mediationBinder", ContextExceptionType.NO_MEDIATION_BINDER);
			object[] values = ViewCache.value as object[];
			// With nothing cached the cast yields null, and the method returns without replacing
			// the cache.
			if (values == null)
				return;
            for (int i = 0, cacheSize = values.Length; i < cacheSize; i++)
            {
                MediationBinder.Trigger(MediationEvent.AWAKE, values[i] as IView);
            }
			// A new cache drops the views just mediated, so a later context does not mediate them
			// again.
			ViewCache = new SemiBinding();
		}

		override public void OnRemove()
		{
			base.OnRemove();
			CommandBinder.OnRemove();
		}
	}
}
