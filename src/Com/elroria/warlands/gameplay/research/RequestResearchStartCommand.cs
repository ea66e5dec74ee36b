using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Asks to start researching the level (the research dialog checked that no alliance research
    /// runs and that the alliance can pay for it).
    /// </summary>
    public class RequestResearchStartCommand : Command
    {
        [Inject]
        public int LevelXmlId { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ResearchStart, new RequestResearchStartNetwork { ResearchLevelId = LevelXmlId },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
