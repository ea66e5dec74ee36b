/*
 * Works in two steps. Execute sends the info request and registers OpenDialog as the reply
 * callback in the lock condition. OpenDialog later reads the alliance from the alliances model
 * rather than from the reply itself. The injected alliance id and tab are still needed in that
 * callback, so the command is retained between the two steps and released at the end of
 * OpenDialog.
 */
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Asks for the alliance's info and, once AllianceInfoResponseCommand has stored it, opens the
    /// alliance dialog on the given tab. An alliance the reply did not bring opens nothing.
    /// </summary>
    public class OpenAllianceInfoDialogCommand : Command
    {
        [Inject]
        public int AllianceId { private get; set; }

        [Inject]
        public AllianceTabType TabType { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            // Kept alive until the reply; OpenDialog releases it.
            Retain();
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AllianceInfo, new RequestAllianceInfoNetwork { AllianceId = AllianceId },
                new LockConditionVO(new GenericEvent<IProtoBuf>(OpenDialog), GameLockBehaviourType.Lock));
        }

        private void OpenDialog(IProtoBuf reply)
        {
            AllianceVO alliance = AlliancesModel.GetAlliance(AllianceId);
            // The reply itself is not inspected. A missing model entry, for example after a failed
            // request, simply opens no dialog, but Release still runs.
            if (alliance != null)
            {
                var properties = new AllianceDialogPropertiesVO { AllianceVO = alliance, TabTopOpen = TabType };
                // The screen identifier includes the alliance id, so dialogs for different
                // alliances are told apart.
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceInfoDialog, AllianceId.ToString()), properties), DialogPriority.ForceForeground);
            }
            Release();
        }
    }
}
