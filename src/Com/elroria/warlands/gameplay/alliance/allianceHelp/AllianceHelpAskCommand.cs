/*
 * Sends a request asking the alliance for help. The request uses the active area's entity id and
 * the injected XmlId, and goes out through the generic send-message signal with a Lock lock
 * condition.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class AllianceHelpAskCommand : Command
    {
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public int XmlId { private get; set; }
        
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }
        
        public override void Execute()
        {
            // ActiveArea has to be set when this runs, because its token supplies AreaId.
            var request = new RequestAskForAllianceHelpNetwork()
            {
                AreaId = GameEntityModelReader.ActiveArea.GameEntityToken.EntityId,
                XmlId = XmlId
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.AskForAllianceHelp, request,
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
