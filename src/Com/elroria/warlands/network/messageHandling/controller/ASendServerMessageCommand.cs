using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.network.messageHandling.model;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.messageHandling.controller
{
    /// <summary>
    /// Sends one request: notes its lock condition for the reply, takes the input lock when the
    /// condition asks for it (LohmClientResponseCommand gives it back), and hands the packet to
    /// the client.
    /// </summary>
    public abstract class ASendServerMessageCommand : Command
    {
        /// <summary>
        /// CustomLockReason has no member for a pending reply, so these locks use LoadingAsset
        /// (the reply is data being loaded) with a key naming the command.
        /// </summary>
        public const CustomLockReason MessageLockReason = CustomLockReason.LoadingAsset;

        [Inject]
        public ILohmClient LohmClient { private get; set; }

        [Inject]
        public PendingServerRequestsModel PendingServerRequestsModel { private get; set; }

        [Inject]
        public CustomLockSignal CustomLockSignal { private get; set; }

        public static string MessageLockKey(int commandId)
        {
            return "ServerMessage " + commandId;
        }

        protected void Send(int commandId, IProtoBuf message, LockConditionVO lockCondition)
        {
            // Written first: a message that does not serialize is never pending and takes no lock.
            byte[] payload = message.ToBytes();
            lockCondition = lockCondition ?? new LockConditionVO(GameLockBehaviourType.IgnoreLock);
            PendingServerRequestsModel.Add(commandId, lockCondition);
            if (lockCondition.LockBehaviour == GameLockBehaviourType.Lock)
            {
                CustomLockSignal.Dispatch(MessageLockReason, MessageLockKey(commandId), true);
            }
            LohmClient.Request(commandId, payload);
        }
    }
}
