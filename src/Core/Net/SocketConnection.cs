/*
 * Connect starts a TCP connect in the background. PollConnection is then expected on every frame
 * to turn CONNECTING into CONNECTED, or into DISCONNECTED on a faulted or canceled connect, and to
 * notice when the remote side closes. Send writes a whole buffer, while Receive reads only what is
 * already waiting. Every failure goes through Fail, which records a ConnectionError, closes the
 * socket, sets DISCONNECTED and raises OnDisconnectedHandler. The socket and the connect task are
 * the state these calls share, and Status is checked before each use of the socket.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Core.Net
{
    /// <summary> A TCP connection driven by polling: connecting runs in the background, and
    /// PollConnection, Send and Receive never block the frame loop.
    /// </summary>
    public class SocketConnection : ISocketConnection
    {
        private Socket socket;
        private Task connectTask;

        public event OnDisconnectedHandler OnDisconnectedHandler;

        public ConnectionError ConnectionError { get; set; }

        public NetworkStatus Status { get; private set; }

        public void Connect(string host, int port)
        {
            // Drops a socket from an earlier Connect without raising OnDisconnectedHandler, so a
            // reconnect starts from a fresh socket.
            Close();
            ConnectionError = null;
            Status = NetworkStatus.CONNECTING;
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
            try
            {
                connectTask = socket.ConnectAsync(host, port);
            }
            catch (Exception e)
            {
                // Fail runs inside Connect here, so OnDisconnectedHandler fires before Connect
                // returns and Status ends as DISCONNECTED.
                Fail(SocketConnectionErrors.INVALID_ENDPOINT, e);
            }
        }

        public void PollConnection()
        {
            if (Status == NetworkStatus.CONNECTING && connectTask != null && connectTask.IsCompleted)
            {
                if (connectTask.IsFaulted || connectTask.IsCanceled)
                {
                    // GetBaseException unwraps the task's AggregateException down to the socket
                    // error; a canceled task has no exception, so the default remote-close text is
                    // used.
                    Fail(SocketConnectionErrors.SOCKET_ERROR, connectTask.Exception != null ? connectTask.Exception.GetBaseException() : null);
                }
                else
                {
                    Status = NetworkStatus.CONNECTED;
                }
            }
            else if (Status == NetworkStatus.CONNECTED)
            {
                try
                {
                    // Readable with nothing to read means the other side closed the connection.
                    if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                    {
                        Fail(SocketConnectionErrors.SOCKET_ERROR, null);
                    }
                }
                catch (Exception e)
                {
                    Fail(SocketConnectionErrors.SOCKET_ERROR, e);
                }
            }
        }

        public void Send(StateObject sendState)
        {
            if (Status != NetworkStatus.CONNECTED)
            {
                return;
            }
            try
            {
                int sent = 0;
                // Socket.Send may write fewer bytes than asked: with Count 10 and a first send of
                // 6, the next call sends the last 4 starting at offset 6.
                while (sent < sendState.Count)
                {
                    sent += socket.Send(sendState.Buffer, sent, sendState.Count - sent, SocketFlags.None);
                }
            }
            catch (Exception e)
            {
                Fail(SocketConnectionErrors.SOCKET_ERROR, e);
            }
        }

        public void Receive(StateObject receiveState)
        {
            // Reset first, so the caller reads 0 whenever nothing was read, including when not
            // connected or after a failure.
            receiveState.Count = 0;
            if (Status != NetworkStatus.CONNECTED)
            {
                return;
            }
            try
            {
                int available = socket.Available;
                if (available > 0)
                {
                    // Reads no more than is buffered and no more than fits: 100000 waiting bytes
                    // and a 65536-byte buffer give 65536 now and the rest on the next call.
                    receiveState.Count = socket.Receive(receiveState.Buffer, 0, Math.Min(available, receiveState.Buffer.Length), SocketFlags.None);
                }
            }
            catch (Exception e)
            {
                Fail(SocketConnectionErrors.SOCKET_ERROR, e);
            }
        }

        public void Disconnect(bool terminateWithoutMercy = false)
        {
            if (socket == null)
            {
                return;
            }
            Status = NetworkStatus.DISCONNECTING;
            // Only a connect that succeeded gets a graceful shutdown; a forced or unfinished one
            // is closed at once, and a shutdown error is ignored because the socket is closed
            // next.
            if (!terminateWithoutMercy && connectTask != null && connectTask.IsCompletedSuccessfully)
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
            }
            Close();
            Status = NetworkStatus.DISCONNECTED;
            if (OnDisconnectedHandler != null)
            {
                OnDisconnectedHandler();
            }
        }

        public void Dispose()
        {
            // Disconnect runs before the handler is cleared, so subscribers still hear this last
            // disconnect.
            Disconnect(true);
            OnDisconnectedHandler = null;
        }

        private void Fail(SocketConnectionErrors error, Exception cause)
        {
            ConnectionError = new ConnectionError(error, cause != null ? cause.Message : "connection closed by the remote host");
            Close();
            Status = NetworkStatus.DISCONNECTED;
            if (OnDisconnectedHandler != null)
            {
                OnDisconnectedHandler();
            }
        }

        private void Close()
        {
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }
    }
}
