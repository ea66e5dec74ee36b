using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Protocol;

namespace com.elroria.warlands.network.messageHandling.model {
  /// <summary>
  /// Interface that defines methods for the internal model to indentify and react upon incoming decoded messages.
  /// </summary>
  public interface IServerCommandModel {
    /// <summary>
    /// Returns true if a signal has been registered with a given key.
    /// </summary>
    bool HasSignal(DataMobileCommandType key);
    /// <summary>
    /// Register a signal for specific messages like database updates.
    /// </summary>
    void RegisterSignal(DataMobileCommandType key, ReceiveServerMessageSignal signal);
    /// <summary>
    /// Returns a signal with a specific key.
    /// </summary>
    ReceiveServerMessageSignal GetSignal(DataMobileCommandType key);
  }
  /// <summary>
  /// Interface that defines methods for the internal model to indentify and react upon incoming decoded messages.
  /// </summary>
  public interface IServerCoreCommandModel {
    /// <summary>
    /// Returns true if a signal has been registered with a given key.
    /// </summary>
    bool HasSignal(WLMobileCoreCommand key);
    /// <summary>
    /// Register a signal for specific messages like database updates.
    /// </summary>
    void RegisterSignal(WLMobileCoreCommand key, ReceiveServerMessageSignal signal);
    /// <summary>
    /// Returns a signal with a specific key.
    /// </summary>
    ReceiveServerMessageSignal GetSignal(WLMobileCoreCommand key);
  }
}
