/*
 * Registers the reputation feature with the injector. Providers, models and one signal are bound
 * for injection, the honor, fear and open-dialog signals are mapped to their commands, and the
 * reputation views are mapped to their mediators. Both level providers are singletons, so the
 * level lists they build after construction are shared by every command that injects them. The
 * highscore table name provider has no ToSingleton, so under StrangeIoC's default each injection
 * gets a new instance.
 */
using com.elroria.warlands.gameplay.honor.view;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player.model;
using com.elroria.warlands.gameplay.player.utils;
using com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.gameplay.reputation.controller;
using com.elroria.warlands.gameplay.reputation.model;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.reputation.config
{
	public class ReputationConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			injectionBinder.Bind<HonorLevelItemVOProvider>().To<HonorLevelItemVOProvider>().ToSingleton();
			injectionBinder.Bind<FearLevelItemVOProvider>().To<FearLevelItemVOProvider>().ToSingleton();

			injectionBinder.Bind<HighscoreTableNameTypeProvider>().To<HighscoreTableNameTypeProvider>();

			BindSingleton<PlayerHonorModel>(injectionBinder);
			BindSingleton<HonorModel>(injectionBinder);
			BindSingleton<FearModel>(injectionBinder);

			BindSingleton<BuildingFreeSkipTimeChangedSignal>(injectionBinder);
		}

		protected override void SetupServerCommandBindings()
		{
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			// Dispatching either value-changed signal creates its command and injects the
			// dispatched double as PreviousValue.
			commandBinder.Bind<HonorItemValueChangedSignal>().To<HonorItemValueChangedCommand>();
			commandBinder.Bind<FearItemValueChangedSignal>().To<FearItemValueChangedCommand>();
			// The dispatched ReputationType is injected into the command's ReputationType
			// property.
			commandBinder.Bind<OpenReputationDialogSignal>().To<OpenReputationDialogCommand>();
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			// Keeps the base class's mediator bindings as well as the four reputation views below.
			base.SetupMediatorBindings(mediationBinder);

			mediationBinder.BindView<ReputationDialogView>().To<ReputationDialogMediator>();
			mediationBinder.BindView<HonorTabView>().To<HonorTabMediator>();
			mediationBinder.BindView<FearTabView>().To<FearTabMediator>();
			mediationBinder.BindView<ReputationLevelUpDialogView>().To<ReputationLevelUpDialogMediator>();
		}
	}
}
