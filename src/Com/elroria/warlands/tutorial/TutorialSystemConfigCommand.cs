#region

using com.elroria.warlands.gameplay.fakeWorldMap;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.tutorial.signal;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

#endregion

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// StrangeIoC configuration for the tutorial system, run in three steps. SetupBindings calls
	/// the base and then binds the registry model, TutorialModel, TutorialCommandModel and
	/// TutorialFSMManager. It also binds the tutorial signals for spotlight, arrow, advisor, dialog
	/// and blocker, and the fake world-map move, attack, battle and return signals, all as
	/// singletons. SetupCommandBindings maps the fake world-map setup and cleanup signals to their
	/// commands, and SetupMediatorBindings pairs the tutorial layer view with its mediator.
	/// </summary>
	public class TutorialSystemConfigCommand : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			// Binds TutorialRegistryComponentsModel with ITutorialRegistryComponentsModelReader as
			// its interface type. The registry component classes reach the model through its
			// static Instance property instead.
			BindSingletonToInterface<TutorialRegistryComponentsModel, ITutorialRegistryComponentsModelReader>(injectionBinder);
			BindSingleton<TutorialModel>(injectionBinder);
			BindSingleton<TutorialCommandModel>(injectionBinder);
			BindSingleton<TutorialFSMManager>(injectionBinder);
			BindSingleton<TutorialSpotlightSignal>(injectionBinder);
			BindSingleton<TutorialSpotlightOffSignal>(injectionBinder);
			BindSingleton<TutorialIndicatorArrowSignal>(injectionBinder);
			BindSingleton<TutorialIndicatorArrowOffSignal>(injectionBinder);
			BindSingleton<ShowAdvisorSignal>(injectionBinder);
			BindSingleton<HideAdvisorSignal>(injectionBinder);
			BindSingleton<AdvisorButtonClickedSignal>(injectionBinder);
			BindSingleton<AdvisorSecondButtonClickedSignal>(injectionBinder);
			BindSingleton<TutorialChangeDialogValueSignal>(injectionBinder);
			BindSingleton<TutorialBlockerSignal>(injectionBinder);
			BindSingleton<FakeMoveStartSignal>(injectionBinder);
			BindSingleton<FakeMoveStepSignal>(injectionBinder);
			BindSingleton<FakeAttackSignal>(injectionBinder);
			BindSingleton<FakeBattleStartSignal>(injectionBinder);
			BindSingleton<FakeReturnToCastleSignal>(injectionBinder);
			BindSingleton<FakeMoveEndSignal>(injectionBinder);
		}


		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			// Dispatching either signal runs its command through the command binder.
			commandBinder.Bind<FakeWorldmapSetupSignal>().To<FakeWorldmapSetupCommand>();
			commandBinder.Bind<FakeWorldmapCleanupSignal>().To<FakeWorldmapCleanupCommand>();
		}


		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			// Pairs TutorialLayerView with TutorialLayerMediator, so that view gets this mediator
			// when mediation runs.
			mediationBinder.Bind<TutorialLayerView>().To<TutorialLayerMediator>();
		}
	}
}
