using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Asks for the info of the member who is to receive resources (the trading tab reads that
    /// player and its castles), then opens the trading dialog for that member.
    /// </summary>
    public class OpenAllianceTradingDialogCommand : Command
    {
        [Inject]
        public int PlayerId { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            Retain();
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerInfo, new RequestPlayerInfoNetwork { PlayerIdToRequest = PlayerId },
                new LockConditionVO(new GenericEvent<IProtoBuf>(OpenDialog), GameLockBehaviourType.Lock));
        }

        private void OpenDialog(IProtoBuf reply)
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceTradingDialog, "Default"), new AllianceTradingDialogPropertiesVO { PlayerId = PlayerId }), DialogPriority.ForceForeground);
            Release();
        }
    }
}
