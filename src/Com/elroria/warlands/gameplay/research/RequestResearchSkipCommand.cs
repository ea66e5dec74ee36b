/*
 * Sends one skip request for a single research level id through the server message signal, with a
 * lock condition of type Lock; the running research is finished only once the reply is handled.
 */
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.research
{
    /// <summary>
    /// Asks to finish the running research of the level at once.
    /// </summary>
    public class RequestResearchSkipCommand : Command
    {
        [Inject]
        public int LevelXmlId { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            // The level id goes into the request's ResearchXmlId field.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ResearchSkip, new RequestResearchSkipNetwork { ResearchXmlId = LevelXmlId },
                new LockConditionVO(GameLockBehaviourType.Lock));
        }
    }
}
