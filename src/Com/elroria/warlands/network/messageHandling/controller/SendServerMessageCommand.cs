/*
 * Sends a game-protocol message. The integer value of the injected DataMobileCommandType becomes
 * both the packet id and the key under which the reply finds this request's lock condition; Send
 * treats a null condition as one that takes no lock.
 */
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.network.messageHandling.controller
{
    /// <summary>
    /// Sends a game message; bound to SendServerMessageSignal.
    /// </summary>
    public class SendServerMessageCommand : ASendServerMessageCommand
    {
        [Inject]
        public DataMobileCommandType CommandType { private get; set; }

        [Inject]
        public IProtoBuf Message { private get; set; }

        [Inject]
        public LockConditionVO LockCondition { private get; set; }

        public override void Execute()
        {
            Send((int)CommandType, Message, LockCondition);
        }
    }
}
