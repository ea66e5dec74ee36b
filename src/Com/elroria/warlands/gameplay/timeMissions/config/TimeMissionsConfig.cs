using com.elroria.warlands.gameplay.network.controller;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.vip;

namespace com.elroria.warlands.gameplay.timeMissions.config
{
    /// <summary>
    /// Wires the time missions: the model that the missions update fills (and a collect's reply
    /// changes), its update signal, the missions dialog, the list of a category's missions, the VIP
    /// time dialog that a locked VIP category opens and the status bubble above the mission camp.
    /// </summary>
    public class TimeMissionsConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            BindSingleton<TimeMissionsModel>(injectionBinder);
            BindSingleton<TimeMissionsUpdatedSignal>(injectionBinder);
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<TimeMissionsDialogView>().To<TimeMissionsDialogMediator>();
            mediationBinder.BindView<TimeMissionStatusPanelView>().To<TimeMissionStatusPanelMediator>();
            mediationBinder.BindView<TimeMissionListDialogView>().To<TimeMissionListDialogMediator>();
            mediationBinder.BindView<VIPBuyTimeDialogView>().To<VIPBuyTimeDialogMediator>();
        }

        protected override void SetupServerCommandBindings()
        {
            MapServerCommand<UpdateTimeMissionsResponseCommand>(DataMobileCommandType.UpdateTimeMissions);
            MapServerCommand<CollectTimeMissionResponseCommand>(DataMobileCommandType.CollectTimeMission);
        }
    }
}
