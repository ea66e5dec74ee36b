using com.elroria.warlands.loadingscreen.view;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.loadingscreen.config
{
	public class GameLoadingScreenConfigCommand : AStrangeConfig
	{
		/// <summary>
		/// The loading screen (LoadingScreenManager) listens to the one step signal of the start.
		/// </summary>
		public override void SetupBindings(strange.extensions.injector.api.IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);
			BindSingleton<LoadingStepStartedSignal>(injectionBinder);
		}

		public override void SetupMediatorBindings(strange.extensions.mediation.api.IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);

			// Each GameLoadingDialogView gets a GameLoadingDialogMediator.
			mediationBinder.Bind<GameLoadingDialogView>().To<GameLoadingDialogMediator>();
		}
	}
}
