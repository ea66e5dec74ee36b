using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// The member list tab takes a kicked member's row away before the reply; whatever the reply
    /// (it does not name the member), the own alliance's member list is loaded anew so the model
    /// and the tab show the members the server keeps.
    /// </summary>
    public class KickPlayerFromAllianceResponseCommand : AGameServerMessageCommand<ResponseKickPlayerFromAllianceNetwork>
    {
        [Inject]
        public LoadAllianceMemberListSignal LoadAllianceMemberListSignal { private get; set; }

        public override void HandleResponse()
        {
            if (GameEntityModel.OwnAlliance != null)
            {
                LoadAllianceMemberListSignal.Dispatch(new LoadAllianceListParam(GameEntityModel.OwnAlliance.GameEntityToken.EntityId, MemberListLoadMode.Force));
            }
        }
    }
}
