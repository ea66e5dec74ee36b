using Gen.Protocol;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.messageHandling.signal
{
    /// <summary>
    /// Sends a core message (version check, account, Facebook mapping) to the server; bound to
    /// SendCoreServerMessageCommand.
    /// </summary>
    public class SendCoreServerMessageSignal : Signal<WLMobileCoreCommand, IProtoBuf, LockConditionVO>
    {
    }
}
