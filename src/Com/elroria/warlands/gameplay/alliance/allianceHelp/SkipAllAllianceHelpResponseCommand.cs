/*
 * Handles the reply to skipping all alliance helps. On an OK status it dispatches a toast built
 * from two localization keys, the alliance-help icon and KingdomType.Limbo. Any other status code
 * produces no toast.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Features.Alliance.Help;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class SkipAllAllianceHelpResponseCommand : AGameServerMessageCommand<ResponseSkipAllAllianceHelpNetwork>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }
        [Inject]
        public ShowToastSignal ShowToastSignal { private get; set; }
        [Inject]
        public AllianceHelpRemovedResponseSignal AllianceHelpRemovedResponseSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // A new toast is created for each successful reply and handed straight to
                // ShowToastSignal.
                ToastVO toastVO = new ToastVO(Localize.Text("alliance_allianceHelp_helpReceived_title"), Localize.Text("alliance_allianceHelp_helpProvided_desc"), ToastIconType.AllianceHelp, KingdomType.Limbo);
                ShowToastSignal.Dispatch(toastVO);
            }
        }
    }
}
