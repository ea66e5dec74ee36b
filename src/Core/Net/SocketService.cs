/*
 * Connect makes a fresh connection for each attempt, and Update, run through OnFrameUpdate, drives
 * everything else. Update polls the connection and turns a finished connect either into
 * OnConnectedHandler plus a flush of queued packets, or into OnConnectionFailedHandler. Once
 * connected, it reads and dispatches packets and then reports a lost connection. The service keeps
 * its own status apart from the connection's, so each change is reported once, in the Update that
 * sees it. Handlers may call Connect or Disconnect while being raised, so after each event the
 * code checks that connection is still the one it started with.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Core.Net
{
    /// <summary> Sends and receives packets over one connection. Everything happens in
    /// OnFrameUpdate, so every event is raised on the thread that runs the frames.
    /// Packets sent before the connection is up wait and go out once it is.
    /// </summary>
    public class SocketService : ISocketService
    {
        private const int ReceiveBufferSize = 65536;

        /// <summary>
        /// Null while there is no connection; Update and ReceiveAll compare it with their local
        /// copy to notice a handler replacing or dropping it.
        /// </summary>
        private ISocketConnection connection;
        private NetworkStatus currentStatus = NetworkStatus.NONE;
        private readonly Queue<BinaryServerCommand> unsentMessages = new Queue<BinaryServerCommand>();
        /// <summary>
        /// Holds the bytes of a not yet complete frame between reads; cleared on Connect so the
        /// tail of an old stream cannot prefix the new one.
        /// </summary>
        private readonly MemoryStream pending = new MemoryStream();
        private readonly StateObject receiveState = new StateObject(ReceiveBufferSize);

        public event OnConnectedHandler OnConnectedHandler;
        public event OnDisconnectedHandler OnDisconnectedHandler;
        public event OnConnectionFailedHandler OnConnectionFailedHandler;
        public event OnConnectionLostHandler OnConnectionLostHandler;
        public event OnUnsentMessagesHandler OnUnsentMessagesHandler;
        public event OnMessageReceivedHandler OnMessageReceivedHandler;

        [Obsolete("use status instead")]
        public bool IsConnected
        {
            get { return currentStatus == NetworkStatus.CONNECTED; }
        }

        public NetworkStatus status
        {
            get { return currentStatus; }
        }

        public Action<float> OnFrameUpdate
        {
            get { return Update; }
        }

        public void Connect(string host, int port)
        {
            if (connection != null)
            {
                // The old connection is dropped without raising this service's
                // OnDisconnectedHandler, and queued packets stay for the new connection.
                connection.Dispose();
            }
            pending.SetLength(0);
            connection = new SocketConnection();
            currentStatus = NetworkStatus.CONNECTING;
            connection.Connect(host, port);
        }

        public void Disconnect(bool terminateWithoutMercy = false)
        {
            if (connection == null)
            {
                return;
            }
            currentStatus = NetworkStatus.DISCONNECTING;
            ISocketConnection closing = connection;
            // Nulled before closing so that, if a handler called this, ReceiveAll or the flush
            // loop stops at its connection check.
            connection = null;
            closing.Disconnect(terminateWithoutMercy);
            closing.Dispose();
            // Packets still queued are dropped here without OnUnsentMessagesHandler, which is
            // raised only for a lost connection.
            unsentMessages.Clear();
            currentStatus = NetworkStatus.DISCONNECTED;
            if (OnDisconnectedHandler != null)
            {
                OnDisconnectedHandler();
            }
        }

        public void Send(BinaryServerCommand cmd)
        {
            if (currentStatus == NetworkStatus.CONNECTED)
            {
                connection.Send(new StateObject(PacketFraming.Encode(cmd)));
            }
            else
            {
                // Queued in every other status, NONE and DISCONNECTED included, so these packets
                // wait for the next Connect.
                unsentMessages.Enqueue(cmd);
            }
        }

        public void Dispose()
        {
            Disconnect(true);
            OnConnectedHandler = null;
            OnDisconnectedHandler = null;
            OnConnectionFailedHandler = null;
            OnConnectionLostHandler = null;
            OnUnsentMessagesHandler = null;
            OnMessageReceivedHandler = null;
        }

        private void Update(float deltaTime)
        {
            ISocketConnection current = connection;
            if (current == null)
            {
                return;
            }
            current.PollConnection();

            if (currentStatus == NetworkStatus.CONNECTING)
            {
                if (current.Status == NetworkStatus.CONNECTED)
                {
                    currentStatus = NetworkStatus.CONNECTED;
                    if (OnConnectedHandler != null)
                    {
                        OnConnectedHandler();
                    }
                    // Packets the handler sent went out directly, since the status is already
                    // CONNECTED, so they precede the queued ones; the loop stops if the handler
                    // changed the connection.
                    while (unsentMessages.Count > 0 && connection == current)
                    {
                        current.Send(new StateObject(PacketFraming.Encode(unsentMessages.Dequeue())));
                    }
                }
                else if (current.Status == NetworkStatus.DISCONNECTED)
                {
                    connection = null;
                    currentStatus = NetworkStatus.DISCONNECTED;
                    if (OnConnectionFailedHandler != null)
                    {
                        // The queue is kept after a failed connect, so its packets go out on a
                        // later successful Connect.
                        OnConnectionFailedHandler(current.ConnectionError);
                    }
                }
                // Nothing is read in the frame the connection comes up; receiving starts with the
                // next Update.
                return;
            }

            if (currentStatus != NetworkStatus.CONNECTED)
            {
                return;
            }

            ReceiveAll(current);

            // A handler may have disconnected or reconnected in the meantime.
            if (connection == current && current.Status == NetworkStatus.DISCONNECTED)
            {
                connection = null;
                currentStatus = NetworkStatus.DISCONNECTED;
                if (unsentMessages.Count > 0 && OnUnsentMessagesHandler != null)
                {
                    // A copy is handed out because the queue is cleared right after.
                    OnUnsentMessagesHandler(new Queue<BinaryServerCommand>(unsentMessages));
                }
                unsentMessages.Clear();
                if (OnConnectionLostHandler != null)
                {
                    OnConnectionLostHandler();
                }
            }
        }

        private void ReceiveAll(ISocketConnection current)
        {
            while (connection == current)
            {
                current.Receive(receiveState);
                if (receiveState.Count == 0)
                {
                    return;
                }
                List<BinaryServerCommand> packets;
                try
                {
                    packets = PacketFraming.Decode(pending, receiveState.Buffer, receiveState.Count);
                }
                catch (InvalidDataException e)
                {
                    current.ConnectionError = new ConnectionError(SocketConnectionErrors.SOCKET_ERROR, e.Message);
                    // This makes the connection DISCONNECTED, so Update reports it as lost, with
                    // this error left on the connection.
                    current.Disconnect(true);
                    return;
                }
                foreach (BinaryServerCommand packet in packets)
                {
                    // If a handler disconnected or reconnected, the rest of this batch is dropped.
                    if (connection != current)
                    {
                        return;
                    }
                    if (OnMessageReceivedHandler != null)
                    {
                        // What one packet's handling throws is logged; the packets after it are
                        // still handled.
                        try
                        {
                            OnMessageReceivedHandler(packet);
                        }
                        catch (Exception e)
                        {
                            UnityEngine.Debug.LogException(e);
                        }
                    }
                }
            }
        }
    }
}
