using com.elroria.warlands.gameplay.dailyLoginBonus.controller;
using com.elroria.warlands.gameplay.dailyLoginBonus.view;
using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.mediation.api;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.gameplay.dailyLoginBonus.config
{
	/// <summary>
	/// Game's binding for the Daily Login Bonus solution to its IoC binder
	/// </summary>
	public class DailyLoginBonusConfig : AGameplayConfig
	{
		#region Protected Methods
		// Set up the binder with this feature's bindings at request
		public override void SetupMediatorBindings(IMediationBinder mediationBinder)
		{
			// In case any of our code is included in a reference which includes additional configs
			base.SetupMediatorBindings(mediationBinder);

			// Binding for the main Daily Login Bonus dialog
			mediationBinder.BindView<DailyLoginBonusDialogView>().To<DailyLoginBonusDialogMediator>();
		}

		// The pushed pop-ups open the screens that their types name, the daily login bonus dialog among them
		protected override void SetupServerCommandBindings()
		{
			MapServerCommand<PopUpNetworkResponseCommand>(DataMobileCommandType.PopUp);
		}
		#endregion
	}
}
