/*
 * Sends a core-protocol message. The injected core command type, cast to its integer value,
 * becomes the packet id; Send serializes the message, records the lock condition and takes a lock
 * if asked.
 */
using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.network.messageHandling.controller
{
    /// <summary>
    /// Sends a core message; bound to SendCoreServerMessageSignal.
    /// </summary>
    public class SendCoreServerMessageCommand : ASendServerMessageCommand
    {
        [Inject]
        public WLMobileCoreCommand CommandType { private get; set; }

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
