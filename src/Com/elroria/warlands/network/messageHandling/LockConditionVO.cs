using com.elroria.warlands.uiSystem.events;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.network.messageHandling
{
    /// <summary>
    /// Goes with a request: whether the game is locked until the reply arrives, and an optional
    /// callback that gets the parsed reply. Without a behaviour given, the request locks.
    /// </summary>
    public class LockConditionVO
    {
        public LockConditionVO()
            : this(null, GameLockBehaviourType.Lock)
        {
        }

        public LockConditionVO(GameLockBehaviourType lockBehaviour)
            : this(null, lockBehaviour)
        {
        }

        public LockConditionVO(GenericEvent<IProtoBuf> callback)
            : this(callback, GameLockBehaviourType.Lock)
        {
        }

        public LockConditionVO(GenericEvent<IProtoBuf> callback, GameLockBehaviourType lockBehaviour)
        {
            Callback = callback;
            LockBehaviour = lockBehaviour;
        }

        public GenericEvent<IProtoBuf> Callback { get; private set; }

        public GameLockBehaviourType LockBehaviour { get; private set; }

        /// <summary>
        /// Hands the parsed reply to the callback, if there is one.
        /// </summary>
        public void Invoke(IProtoBuf reply)
        {
            if (Callback != null)
            {
                Callback(reply);
            }
        }
    }
}
