/*
 * Checks the Strange IoC behaviour the game relies on, each test against a fresh
 * SingleContextSignalCommandMediationContext built with MANUAL_LAUNCH, so it is wired but runs no
 * startup commands. The nested commands drive the sequence tests: Hold retains itself, Stop fails,
 * and Record appends its injected signal arguments to the shared log, which the constructor
 * clears. Other tests cover locale init under a forced thread culture, the context dispatcher
 * binding, and mediator attachment and removal on a sun view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using com.elroria.warlands.effects.view.sun;
using com.elroria.warlands.locale.controller.unityEditor;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.locale.signal;
using com.elroria.warlands.locationViewEffects.controller;
using com.elroria.warlands.locationViewEffects.model;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;
using UnityEngine;
using Xunit;

namespace Tests.Strange
{
	/// The root context as the game makes it, wired but not launched.
	public class StrangeTests : IDisposable
	{
		/// <summary>
		/// xUnit constructs the class once per test method, so each test gets its own context.
		/// </summary>
		private readonly SingleContextSignalCommandMediationContext context;
		/// <summary>
		/// Static because Record instances are created by the command binder and hold no reference
		/// to the test instance.
		/// </summary>
		private static readonly List<string> log = new List<string>();

		public StrangeTests()
		{
			EngineLoop.Reset();
			log.Clear();
			ContextView root = new GameObject("root").AddComponent<ContextView>();
			context = new SingleContextSignalCommandMediationContext(root, ContextStartupFlags.MANUAL_LAUNCH);
		}

		public void Dispose()
		{
			EngineLoop.Reset();
		}

		public class Hold : Command
		{
			/// <summary>
			/// Static so the test can reach and release the instance that the command binder
			/// created.
			/// </summary>
			public static Hold last;

			public override void Execute()
			{
				// Retain keeps a sequence paused after Execute returns, until Release is called.
				Retain();
				last = this;
			}
		}

		public class Stop : Command
		{
			public override void Execute()
			{
				// Failing stops an InSequence binding, so commands after this one do not run.
				Fail();
			}
		}

		public class Record : Command
		{
			/// <summary>
			/// Filled from the signal's dispatch arguments by type: the WeatherEffect here and the
			/// bool below.
			/// </summary>
			[Inject] public WeatherEffect Effect { private get; set; }

			[Inject] public bool Active { private get; set; }

			public override void Execute()
			{
				// For example, Dispatch(WeatherEffect.Sun, true) adds "Sun True".
				log.Add(Effect + " " + Active);
			}
		}

		public class ObservedSunView : SunEffectView
		{
			/// <summary>
			/// Exposes the base view's newActivity so tests can see the value the mediator set.
			/// </summary>
			public bool Requested { get { return newActivity; } }
		}

		[Fact]
		public void UnityEditorLocaleInitRunsItsSequenceOnce()
		{
			// Both cultures are saved so the finally block can restore them for other tests on
			// this thread.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
				context.InjectionBinder.Bind<ILocaleModel>().To<LocaleModel>().ToSingleton();
				Signal start = new Signal();
				context.CommandBinder.Bind(start).To<UnityEditorLocaleInitCommand>();
				start.Dispatch();
				ILocaleModel model = context.InjectionBinder.GetInstance<ILocaleModel>();
				// The culture de-AT is expected to be composed as "de_AT".
				Assert.Equal("de_AT", model.LocaleCode);

				// Marking the model and firing LocaleInitializedSignal again shows that the init
				// sequence does not run a second time.
				model.LocaleCode = "unchanged";
				context.InjectionBinder.GetInstance<LocaleInitializedSignal>().Dispatch();
				Assert.Equal("unchanged", model.LocaleCode);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}
		}

		[Fact]
		public void RetainedCommandHoldsTheSequenceUntilReleased()
		{
			// InSequence makes Record wait until Hold finishes.
			context.CommandBinder.Bind<WeatherEffectStatusUpdatedSignal>().To<Hold>().To<Record>().InSequence();
			context.InjectionBinder.GetInstance<WeatherEffectStatusUpdatedSignal>().Dispatch(WeatherEffect.Sun, true);
			Assert.Empty(log);
			// Release resumes the sequence, and Record then runs with the original dispatch
			// arguments.
			Hold.last.Release();
			Assert.Equal(new[] { "Sun True" }, log);
		}

		[Fact]
		public void FailedCommandStopsTheSequence()
		{
			context.CommandBinder.Bind<WeatherEffectStatusUpdatedSignal>().To<Stop>().To<Record>().InSequence();
			context.InjectionBinder.GetInstance<WeatherEffectStatusUpdatedSignal>().Dispatch(WeatherEffect.Sun, true);
			Assert.Empty(log);
		}

		[Fact]
		public void SignalBoundAsSingletonAfterItsCommandsStillRunsThem()
		{
			// The command binding is made before the singleton binding; the test checks that this
			// order still runs Record.
			context.CommandBinder.Bind<WeatherEffectStatusUpdatedSignal>().To<Record>();
			context.InjectionBinder.Bind<WeatherEffectStatusUpdatedSignal>().ToSingleton();
			context.InjectionBinder.GetInstance<WeatherEffectStatusUpdatedSignal>().Dispatch(WeatherEffect.Sun, false);
			Assert.Equal(new[] { "Sun False" }, log);
		}

		[Fact]
		public void NamedContextDispatcherIsOneAndTheUnnamedIsNew()
		{
			object named = context.InjectionBinder.GetInstance<IEventDispatcher>(ContextKeys.CONTEXT_DISPATCHER);
			Assert.Same(context.Dispatcher, named);
			// Unnamed requests yield a new dispatcher each time, unlike the named context
			// dispatcher.
			Assert.NotSame(context.InjectionBinder.GetInstance<IEventDispatcher>(), context.InjectionBinder.GetInstance<IEventDispatcher>());
		}

		[Fact]
		public void ViewGetsItsMediatorOnAwakeAndLosesItOnDestroy()
		{
			// As a singleton, the mediator and the test share the same signal instance.
			context.InjectionBinder.Bind<WeatherEffectStatusUpdatedSignal>().ToSingleton();
			context.MediationBinder.Bind<ObservedSunView>().To<SunEffectMediator>();
			WeatherEffectStatusUpdatedSignal status = context.InjectionBinder.GetInstance<WeatherEffectStatusUpdatedSignal>();
			// AddComponent runs Awake, which is where the mediator gets attached.
			ObservedSunView view = new GameObject("sun").AddComponent<ObservedSunView>();
			Assert.NotNull(view.GetComponent<SunEffectMediator>());

			status.Dispatch(WeatherEffect.Sun, true);
			Assert.True(view.Requested);

			// Unity defers Destroy to the end of the frame, so one frame must run before the
			// mediator is gone.
			UnityEngine.Object.Destroy(view.gameObject);
			EngineLoop.RunFrame();
			Assert.False(view.Requested);
			// Once the mediator is removed, a later dispatch no longer reaches the view.
			status.Dispatch(WeatherEffect.Sun, true);
			Assert.False(view.Requested);
		}
	}
}
