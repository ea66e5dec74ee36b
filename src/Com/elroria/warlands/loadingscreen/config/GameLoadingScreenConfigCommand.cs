using com.elroria.warlands.loadingscreen.view;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.loadingscreen.config
{
	public class GameLoadingScreenConfigCommand : AStrangeConfig
	{
		public override void SetupMediatorBindings(strange.extensions.mediation.api.IMediationBinder mediationBinder)
		{
			base.SetupMediatorBindings(mediationBinder);

			// Each GameLoadingDialogView gets a GameLoadingDialogMediator.
			mediationBinder.Bind<GameLoadingDialogView>().To<GameLoadingDialogMediator>();
		}
	}
}
