using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.messageHandling.signal
{
    /// <summary>
    /// Sends a game message to the server; bound to SendServerMessageCommand.
    /// </summary>
    public class SendServerMessageSignal : Signal<DataMobileCommandType, IProtoBuf, LockConditionVO>
    {
    }
}
