using System;
using System.Collections.Generic;

namespace Core.Net
{
    /// <summary> Network status enumerator. </summary>
    public enum NetworkStatus
    {
        /// <summary>
        /// NONE is value 0, so an unset NetworkStatus field or default(NetworkStatus) reads as
        /// NONE. That is a separate state from DISCONNECTED.
        /// </summary>
        NONE,
        CONNECTING,
        CONNECTED,
        DISCONNECTING,
        DISCONNECTED,
    }

    /// <summary> Connection error enumerator. </summary>
    public enum SocketConnectionErrors
    {
        /// <summary> Error for the category Network, socket derived exceptions 
        /// for connection. </summary>
        INVALID_ENDPOINT,
        /// <summary> Error for the category Network, socket/io derived exceptions 
        /// for connection. </summary>
        SOCKET_ERROR,
        /// <summary> Error for the coategory Network, socket derived exceptions 
        /// for connection. </summary>
        TIME_OUT,
        /// <summary> Error for the category Network, in case the reachability is set. </summary>
        NO_INTERNET,
    }

    /// <summary> The network reachability status, client side has no, internet access.
    /// The default value for this enumeration is NotReachable (0), the others set to 
    /// indicate whether connection is through wifi or over mobile data. 
    /// </summary>
    public enum NetworkReachabilityStatus
    {
        /// <summary>
        /// Names and numbers match UnityEngine.NetworkReachability member for member. An int cast
        /// between the two keeps its meaning only while they stay aligned.
        /// </summary>
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    //  Delegate for when connection is connected. 
    public delegate void OnConnectedHandler();
    //  Delegate for when getting the host info.. 
    public delegate void OnGetHostInfoSuccessHandler();
    //  Delegate for when getting the host info failed. 
    public delegate void OnGetHostInfoFailedHandler(ConnectionError error);
    //  Delegate for when connection failed ( but maybe trying to connect ). 
    public delegate void OnConnectionFailedHandler(ConnectionError error);
    //  Delegate for when the connection is lost.
    public delegate void OnConnectionLostHandler();
    // Delegagte for when the connection is disconnected from the interface.
    public delegate void OnDisconnectedHandler();
    //  Delegate for when all unsentMessages are in the queue. 
    public delegate void OnUnsentMessagesHandler(Queue<BinaryServerCommand> unsentMessages);
    //  Delegae for when a message is received off the connection. 
    public delegate void OnMessageReceivedHandler(BinaryServerCommand msg);

    /// <summary>
    /// Interface for the SocketService class. 
    /// Behavioural Socket Interface for all Socket-ish protocol (e.g. Http). 
    /// All Connections will work with this class, hence all Connections can be switched out. 
    /// This service is the full service in contrast to the IServiceProxy. The Service takes 
    /// the behaviour (connected, disconnected, messageReceived) and dispatches to the children 
    /// for the connection. 
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    /// <item> Combination of Socket interface between TCP/UDP. </item>
    /// <item> Depending on polling loop behaivour, response msgs have priority. </item>
    /// </list>
    /// </remarks>
    public interface ISocketService : IDisposable
    {
        //  Got connected. 
        event OnConnectedHandler OnConnectedHandler;

        // Disconnected by client. 
        event OnDisconnectedHandler OnDisconnectedHandler;

        //  Connection failed
        event OnConnectionFailedHandler OnConnectionFailedHandler;

        //  Lost connection
        event OnConnectionLostHandler OnConnectionLostHandler;

        //  Still got msgs to send
        event OnUnsentMessagesHandler OnUnsentMessagesHandler;

        //  Got msg back from server
        event OnMessageReceivedHandler OnMessageReceivedHandler;

        //  Connect to host with port
        void Connect(string host, int port);

        // Try to disconnect from the host, but the connection will send unsent messages
        // Terminating will terminate easier. 
        void Disconnect(bool terminateWithoutMercy = false);

        // Send message to host
        void Send(BinaryServerCommand cmd);

        /// <summary>
        /// Obsolete carries only a message, so existing callers still compile, with a warning. It
        /// gives a bool, while status gives the full NetworkStatus.
        /// </summary>
        [System.Obsolete("use status instead")]
        bool IsConnected
        {
            get;
        }

        /// <summary> Getter on the network status. </summary>
        NetworkStatus status
        {
            // Only a getter is declared, so callers cannot change the status through this
            // interface. Transitions belong to the implementation.
            get;
        }

        /// <summary> Action to pump the polling loop based on the frame time. </summary>
        System.Action<float> OnFrameUpdate { get; } //  called each frame    
    }

    /// <summary>
    /// Interface for the SocketServiceProxy layer. 
    /// Presents the behaviour for a socket-ish (http-ish) message handling. 
    /// </summary>
    public interface ISocketServiceProxy
    {
        // Got connected. 
        event OnConnectedHandler OnConnectedHandler;

        //  Connection failed
        event OnConnectionFailedHandler OnConnectionFailedHandler;

        //  Lost connection
        event OnConnectionLostHandler OnConnectionLostHandler;

        //  Send message to host
        void Send(BinaryServerCommand cmd);

        //  Got msg back from server
        void OnMessageReceived(BinaryServerCommand cmd);

        //  Are we connected right now?
        bool IsConnected { get; }

        //  Map responses to Actions for Property Gameserver
        void Map(int command, Action<byte[]> action);

        //  Get C# action for msg response ID
        Action<byte[]> GetMapping(int command);
    }
}
