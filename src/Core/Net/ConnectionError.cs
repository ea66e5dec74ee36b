/*
 * Pairs the kind of a connection failure with its text; ToString joins them, so SOCKET_ERROR with
 * "timeout" prints "SOCKET_ERROR: timeout".
 */
namespace Core.Net
{
    /// <summary> Why a connection failed or was lost. </summary>
    public class ConnectionError
    {
        public ConnectionError(SocketConnectionErrors error, string message)
        {
            Error = error;
            Message = message;
        }

        public SocketConnectionErrors Error { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return Error + ": " + Message;
        }
    }
}
