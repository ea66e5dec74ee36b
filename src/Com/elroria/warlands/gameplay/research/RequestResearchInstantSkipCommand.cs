/*
 * Sends one instant-skip request for a single research level id through the server message signal,
 * with a lock condition of type Lock attached; nothing in the research model changes until the
 * reply is handled.
 */
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Asks to start the level and finish it at once (no alliance research runs).
    /// </summary>
    public class RequestResearchInstantSkipCommand : Command
    {
        /// <summary>
        /// Balancing id of the research level, filled by injection before Execute runs.
        /// </summary>
        [Inject]
        public int LevelXmlId { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ResearchInstantSkip, new RequestResearchInstantSkipNetwork { ResearchLevelXmlId = LevelXmlId },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
