using System;

namespace Core.Net
{
    /// <summary> Connection interface. 
    /// This will generalize the tcp connection object, so that it can
    /// be viewed as any form of connection. 
    /// </summary>
    public interface ISocketConnection : IDisposable
    {
        /// <summary> Triggered when the connection has disconnected. 
        /// But the system will try to get the last few messages sent. 
        /// </summary>
        event OnDisconnectedHandler OnDisconnectedHandler;

        /// <summary> Connect to a host at on the indicated port. 
        /// </summary>
        /// <param name="host"> Host name </param>
        /// <param name="port"> Connection port </param>
        void Connect(string host, int port);

        /// <summary> Disconnect from the current host. 
        /// The switch termianteWithouMercy indicates whether the connection has 
        /// to try to send/receive the last few unsent messages.
        /// </summary>
        /// <param name="terminateWithoutMercy"> Whether the system should try to send/receive the last few messages. </param>
        void Disconnect(bool terminateWithoutMercy = false);

        /// <summary> Send an array of bytes to the connection.
        /// Depending on status sends the bytes, while or after connecting. 
        /// </summary>
        /// <param name="sendState"> Bytes and how many are to send. </param>
        void Send(StateObject sendState);

        /// <summary> Allow connection to receice bytes from the connection. </summary>
        /// <param name="receiveState"> Buffer of the bytes recevied. </param>
        void Receive(StateObject receiveState);

        /// <summary> Polling setter on connection. Pump the loop so that 
        /// the connection will do something. 
        /// </summary>
        void PollConnection();

        /// <summary> The Connection error property. </summary>
        ConnectionError ConnectionError { get; set; }

        /// <summary> Connection Status property. </summary>
        NetworkStatus Status { get; }
    }
}
