using System.Diagnostics;
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.network.controller
{
    /// <summary>
    /// Sends a ping to the game server without locking the game and logs how long its answer
    /// took.
    /// </summary>
    public class PingRequestCommand : Command
    {
        [Inject]
        public SendCoreServerMessageSignal SendCoreServerMessageSignal { private get; set; }

        public override void Execute()
        {
            Stopwatch watch = Stopwatch.StartNew();
            SendCoreServerMessageSignal.Dispatch(WLMobileCoreCommand.Ping, new PingRequestMsg(),
                new LockConditionVO(reply => UnityEngine.Debug.Log("Ping answered in " + watch.ElapsedMilliseconds + " ms"), GameLockBehaviourType.IgnoreLock));
        }
    }
}
