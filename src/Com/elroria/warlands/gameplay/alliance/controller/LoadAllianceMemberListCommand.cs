using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Asks for the member list of the alliance; AllianceMembersInfoResponseCommand stores it.
    /// The load mode tells why the caller reloads (at its interval or forced); each one asks.
    /// </summary>
    public class LoadAllianceMemberListCommand : Command
    {
        [Inject]
        public LoadAllianceListParam Param { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AllianceMembersInfo,
                new RequestAllianceMembersInfoNetwork { AllianceId = Param.AllianceId }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
