using System;
using Core.Net;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.network.lohmClient {
  /// <summary>
  /// Interface of a high level client.
  /// Responsible for maintaining connection and sending/receiving packages.
  /// </summary>
  public interface ILohmClient : IDisposable {

    /// <summary>
    /// Raised once a connection attempt succeeds.
    /// </summary>
    event OnConnectedHandler ConnectedEvent;

    /// <summary>
    /// Raised when a connection attempt fails, as opposed to an established connection dropping.
    /// </summary>
    event OnConnectionFailedHandler ConnectionFailedEvent;

    /// <summary>
    /// Raised when an established connection drops.
    /// </summary>
    event OnConnectionLostHandler ConnectionLostEvent;

    /// <summary>
    /// Raised for each packet received from the server.
    /// </summary>
    event OnMessageReceivedHandler MessageReceivedEvent;

    /// <summary>
    /// Raised when a reconnect begins, before the new connection exists.
    /// </summary>
    event GenericEvent ReconnectStart;

    /// <summary>
    /// Reconnects to the server with the current remote host, port and zone.</summary>
    void Reconnect(bool doSceneLoad, ConnectionProblem problem);

    /// <summary>
    /// Reconnects to the server with the given remote host, port and zone.</summary>
    void Reconnect(string hostToConnect, int portToConnect, string zoneToConnect, bool doSceneLoad, ConnectionProblem problem);

    /// <summary>
    /// Connects to the server with the given remote host, port and zone.
    /// </summary>
    void Connect(string hostToConnect, int portToConnect, string zoneToConnect, bool useAutomaticReconnect);

    /// <summary>
    /// Disconnects from the server.
    /// </summary>
    void Disconnect(bool forcedDisconnect = false);

    /// <summary>
    /// Sends a packet to the server.
    /// </summary>
    void Request(int cmd, byte[] bytes);

    /// <summary>
    /// Initializes the lobby, creates a core instance and connects the event handlers.
    /// </summary>
    void Init(ISocketService socketService);

    /// <summary>
    /// When set, a lost connection leads to a reconnect without a caller asking for one.
    /// </summary>
    bool AutomaticReconnect { get; set; }
    
    /// <summary>
    /// Set to skip the user-facing notice for the next reconnect only.
    /// </summary>
    bool SuspressNextReconnectMessage { get; set; }

    /// <summary>
    /// True while a connect or reconnect is still in progress.
    /// </summary>
    bool IsConnecting { get; }

    /// <summary>
    /// Holds the doSceneLoad value passed to the last Reconnect call.
    /// </summary>
    bool DoSceneLoadAfterReconnect { get; }

    /// <summary>
    /// How long the last connect took, in milliseconds.
    /// </summary>
    long TimeForLastConnectInMilliseconds { get; }

    NetworkStatus Status { get; }

    /// <summary>
    /// True when the last disconnect was requested with forcedDisconnect set.
    /// </summary>
    bool IsForcedDisconnect { get; }
  }
}
