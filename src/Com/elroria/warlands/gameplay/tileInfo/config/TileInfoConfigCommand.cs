/*
 * Registers TileInfoDialogMediator with Strange's mediation binder so that it is attached to each
 * TileInfoDialogView.
 */
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.tileInfo.view;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.tileInfo.config
{
	public class TileInfoConfigCommand : AStrangeConfig
	{
		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			mediationBinder.BindView<TileInfoDialogView>().To<TileInfoDialogMediator>();
		}
	}
}
