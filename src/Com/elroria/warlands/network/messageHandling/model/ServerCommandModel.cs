/*
 * Keeps one receive signal per game command type in a dictionary, so an incoming game message can
 * be routed to the signal registered for its type. RegisterSignal fills the map, and HasSignal and
 * GetSignal read it.
 */
using System.Collections.Generic;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using com.elroria.warlands.network.messageHandling.signal;

namespace com.elroria.warlands.network.messageHandling.model
{
    /// <summary>
    /// The signal registered for each game command id; its response command is bound to it.
    /// </summary>
    public class ServerCommandModel : IServerCommandModel
    {
        private readonly Dictionary<DataMobileCommandType, ReceiveServerMessageSignal> signals = new Dictionary<DataMobileCommandType, ReceiveServerMessageSignal>();

        public bool HasSignal(DataMobileCommandType key)
        {
            return signals.ContainsKey(key);
        }

        public void RegisterSignal(DataMobileCommandType key, ReceiveServerMessageSignal signal)
        {
            // Because this assigns through the indexer, registering a type again replaces the
            // earlier signal instead of throwing.
            signals[key] = signal;
        }

        public ReceiveServerMessageSignal GetSignal(DataMobileCommandType key)
        {
            ReceiveServerMessageSignal signal;
            // For an unregistered type, TryGetValue leaves signal null, so callers get null rather
            // than an exception.
            signals.TryGetValue(key, out signal);
            return signal;
        }
    }
}
