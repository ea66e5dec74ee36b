/*
 * Does the same lookup as the game command model, but keyed by core command: one receive signal
 * per core command, and a later registration replaces an earlier one.
 */
using System.Collections.Generic;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;

namespace com.elroria.warlands.network.messageHandling.model
{
    /// <summary>
    /// The signal registered for each core command id; its response command is bound to it.
    /// </summary>
    public class ServerCoreCommandModel : IServerCoreCommandModel
    {
        private readonly Dictionary<WLMobileCoreCommand, ReceiveServerMessageSignal> signals = new Dictionary<WLMobileCoreCommand, ReceiveServerMessageSignal>();

        public bool HasSignal(WLMobileCoreCommand key)
        {
            return signals.ContainsKey(key);
        }

        public void RegisterSignal(WLMobileCoreCommand key, ReceiveServerMessageSignal signal)
        {
            signals[key] = signal;
        }

        public ReceiveServerMessageSignal GetSignal(WLMobileCoreCommand key)
        {
            ReceiveServerMessageSignal signal;
            // For a core command with no registered signal, TryGetValue leaves signal null, and
            // GetSignal returns that null.
            signals.TryGetValue(key, out signal);
            return signal;
        }
    }
}
