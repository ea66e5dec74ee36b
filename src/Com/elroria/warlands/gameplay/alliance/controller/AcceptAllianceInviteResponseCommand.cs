using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Ends the lock that the read dialog raised for accepting an invite. An accepted invite (the
    /// reply's entity updates put the player into the alliance) is told to the views that depend
    /// on the own alliance, with the joined alliance's id.
    /// </summary>
    public class AcceptAllianceInviteResponseCommand : AGameServerMessageCommand<ResponseAcceptAllianceInviteNetwork>
    {
        [Inject]
        public CustomLockSignal CustomLockSignal { private get; set; }

        [Inject]
        public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

        public override void HandleResponse()
        {
            CustomLockSignal.Dispatch(CustomLockReason.AllianceInviteAccept, "AllianceInviteAccept", false);
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK && GameEntityModel.OwnAlliance != null)
            {
                ChangedAllianceSignal.Dispatch(GameEntityModel.OwnAlliance.GameEntityToken.EntityId);
            }
        }
    }
}
