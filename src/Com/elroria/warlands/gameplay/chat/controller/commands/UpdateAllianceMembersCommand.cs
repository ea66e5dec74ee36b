/*
 * Asks the server for the members of the player's own alliance, identified by its entity id;
 * without an alliance it sends nothing. The request is sent with the Lock behaviour, unlike chat
 * posts, which ignore the lock.
 */
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using com.elroria.warlands.gameplay.gameEntity.model;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.chat.controller.commands
{
    public class UpdateAllianceMembersCommand : Command
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            if (GameEntityModelReader.OwnAlliance != null)
            {
                var request = new RequestAllianceMembersInfoNetwork() { AllianceId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId };
                SendServerMessageSignal.Dispatch(DataMobileCommandType.AllianceMembersInfo, request, new LockConditionVO(GameLockBehaviourType.Lock ));
            }
        }
    }
}
