using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// After an accepted leave (the reply's entity updates take the player out of the alliance),
    /// the views that depend on the own alliance are told; -1 stands for no alliance.
    /// </summary>
    public class LeaveAllianceResponseCommand : AGameServerMessageCommand<ResponseLeaveAllianceNetwork>
    {
        [Inject]
        public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                ChangedAllianceSignal.Dispatch(GameEntityModel.OwnAlliance != null ? GameEntityModel.OwnAlliance.GameEntityToken.EntityId : -1);
            }
        }
    }
}
