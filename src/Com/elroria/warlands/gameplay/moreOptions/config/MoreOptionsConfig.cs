using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.moreOptions.config
{
	/// <summary>
	/// The option switches of the more-options menu: one shared signal each, dispatched when an
	/// option changes (and by LoginFinishedCommand with the stored animation options) and listened
	/// to by what the option affects; and the feedback dialog's mediator.
	/// </summary>
	public class MoreOptionsConfig : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<ScreenAnimationsToggledSignal>(injectionBinder);
			BindSingleton<GameAnimationsToggledSignal>(injectionBinder);
			BindSingleton<ChangeOptionForUpgradeArrowsSignal>(injectionBinder);
		}

		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);
			mediationBinder.BindView<FeedbackDialogView>().To<FeedbackDialogMediator>();
		}
	}
}
