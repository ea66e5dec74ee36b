/*
 * Keeps one socket service, subscribes to its events and pumps it every frame through a persistent
 * updater object. Connect or Reconnect stores the target and starts a timed attempt. The socket
 * connect triggers the zone select request, and only the zone reply ends the attempt and raises
 * the connected event and signal. Failed socket connects are retried on the same target while
 * automatic reconnect is on and the count stays under the limit. A lost connection either
 * reconnects silently or is reported, depending on AutomaticReconnect and IsForcedDisconnect, and
 * a disconnect raised while a connection is being replaced is ignored.
 */
using System.Diagnostics;
using System.Text;
using Core.Net;
using com.elroria.warlands.network.lohmClient.constants;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.network.lohmClient
{
    /// <summary>
    /// The client's connection to the game server. After the socket connects it selects the zone
    /// (command 999, the zone name as text; the server answers with the same command), and only
    /// then counts as connected. Every further packet goes to LohmClientResponseSignal. The
    /// socket service is pumped from the frame loop, so all of this runs on the frame thread.
    /// </summary>
    public class LohmClient : ILohmClient
    {
        /// <summary>
        /// Each signal is dispatched right after its matching C# event, except that a lost
        /// connection that leads to a silent reconnect raises only ConnectionLostEvent and not
        /// ConnectionLostSignal.
        /// </summary>
        [Inject]
        public LohmClientConnectionEstablishedSignal ConnectionEstablishedSignal { private get; set; }

        [Inject]
        public LohmClientConnectionFailedSignal ConnectionFailedSignal { private get; set; }

        [Inject]
        public LohmClientConnectionLostSignal ConnectionLostSignal { private get; set; }

        [Inject]
        public LohmClientReconnectStartSignal ReconnectStartSignal { private get; set; }

        [Inject]
        public LohmClientResponseSignal ResponseSignal { private get; set; }

        public event OnConnectedHandler ConnectedEvent;
        public event OnConnectionFailedHandler ConnectionFailedEvent;
        public event OnConnectionLostHandler ConnectionLostEvent;
        public event OnMessageReceivedHandler MessageReceivedEvent;
        public event GenericEvent ReconnectStart;

        private ISocketService socketService;
        private LohmClientFrameUpdater frameUpdater;
        private string host;
        private int port;
        private string zone;
        /// <summary>
        /// Counts failed socket connects within one attempt; Connect, Reconnect, a zone reply and a
        /// final failure each reset it to zero.
        /// </summary>
        private int failedAttempts;
        /// <summary>
        /// Set by the first zone reply of an attempt, so a repeated zone reply is ignored;
        /// StartConnect clears it.
        /// </summary>
        private bool isZoneSelected;
        /// <summary>
        /// True only while Reconnect closes the old socket, so OnSocketDisconnected drops a
        /// disconnect event raised during that close instead of reporting it as lost.
        /// </summary>
        private bool isReplacingConnection;
        /// <summary>
        /// Runs from StartConnect to the zone reply. Retries after a failure call the socket
        /// directly and do not restart it, so the measured time includes the failed tries.
        /// </summary>
        private readonly Stopwatch connectWatch = new Stopwatch();

        public bool AutomaticReconnect { get; set; }

        public bool SuspressNextReconnectMessage { get; set; }

        public bool IsConnecting { get; private set; }

        public bool DoSceneLoadAfterReconnect { get; private set; }

        public long TimeForLastConnectInMilliseconds { get; private set; }

        public bool IsForcedDisconnect { get; private set; }

        public NetworkStatus Status
        {
            // NONE before Init and after Dispose, when no service is held.
            get { return socketService != null ? socketService.status : NetworkStatus.NONE; }
        }

        public void Init(ISocketService service)
        {
            // Detaches and disposes any previous service first, so its events no longer reach this
            // client.
            ReleaseSocketService();
            socketService = service;
            socketService.OnConnectedHandler += OnSocketConnected;
            socketService.OnConnectionFailedHandler += OnSocketConnectionFailed;
            socketService.OnConnectionLostHandler += OnSocketConnectionLost;
            socketService.OnDisconnectedHandler += OnSocketDisconnected;
            socketService.OnMessageReceivedHandler += OnSocketMessageReceived;

            // The updater object is created once and survives scene loads; a later Init only
            // points it at the new service's frame update.
            if (frameUpdater == null)
            {
                var updaterObject = new GameObject("LohmClient");
                Object.DontDestroyOnLoad(updaterObject);
                frameUpdater = updaterObject.AddComponent<LohmClientFrameUpdater>();
            }
            frameUpdater.OnFrameUpdate = socketService.OnFrameUpdate;
        }

        public void Connect(string hostToConnect, int portToConnect, string zoneToConnect, bool useAutomaticReconnect)
        {
            host = hostToConnect;
            port = portToConnect;
            zone = zoneToConnect;
            AutomaticReconnect = useAutomaticReconnect;
            // A fresh Connect clears an earlier forced-disconnect flag and restarts the retry
            // count, so a later loss can trigger automatic reconnect again.
            IsForcedDisconnect = false;
            ResetFailedAttempts();
            StartConnect();
        }

        public void Reconnect(bool doSceneLoad, ConnectionProblem problem)
        {
            UnityEngine.Debug.Log("LohmClient: reconnecting (" + problem + ")");
            DoSceneLoadAfterReconnect = doSceneLoad;
            if (ReconnectStart != null)
            {
                ReconnectStart();
            }
            ReconnectStartSignal.Dispatch();

            // The old socket is closed as forced. The flag is true only for this call, so only a
            // disconnect event raised during the call is ignored.
            isReplacingConnection = true;
            socketService.Disconnect(true);
            isReplacingConnection = false;

            // The new connection starts unforced, so its own loss can trigger an automatic
            // reconnect.
            IsForcedDisconnect = false;
            ResetFailedAttempts();
            StartConnect();
        }

        /// <summary>
        /// Changes host, port or zone before reconnecting, so the new attempt and its retries go to
        /// the new target.
        /// </summary>
        public void Reconnect(string hostToConnect, int portToConnect, string zoneToConnect, bool doSceneLoad, ConnectionProblem problem)
        {
            host = hostToConnect;
            port = portToConnect;
            zone = zoneToConnect;
            Reconnect(doSceneLoad, problem);
        }

        public void Disconnect(bool forcedDisconnect = false)
        {
            // Set before the socket closes, so the lost and disconnect handlers triggered by the
            // close already see whether the close was asked for.
            IsForcedDisconnect = forcedDisconnect;
            IsConnecting = false;
            if (socketService != null)
            {
                socketService.Disconnect(forcedDisconnect);
            }
        }

        public void Request(int cmd, byte[] bytes)
        {
            // Needs Init first. Nothing here checks that the zone is selected, so callers are
            // expected to send only after the connected event.
            socketService.Send(new BinaryServerCommand(cmd, bytes));
        }

        public void Dispose()
        {
            ReleaseSocketService();
            if (frameUpdater != null)
            {
                // Destroys the updater's GameObject, so a later Init builds a new one.
                Object.Destroy(frameUpdater.gameObject);
                frameUpdater = null;
            }
        }

        private void ResetFailedAttempts()
        {
            failedAttempts = 0;
        }

        private void StartConnect()
        {
            IsConnecting = true;
            // The new attempt waits for a fresh zone reply before it counts as connected.
            isZoneSelected = false;
            connectWatch.Reset();
            connectWatch.Start();
            UnityEngine.Debug.Log("LohmClient: connecting to " + host + ":" + port + " zone " + zone);
            socketService.Connect(host, port);
        }

        private void ReleaseSocketService()
        {
            if (socketService == null)
            {
                return;
            }
            socketService.OnConnectedHandler -= OnSocketConnected;
            socketService.OnConnectionFailedHandler -= OnSocketConnectionFailed;
            socketService.OnConnectionLostHandler -= OnSocketConnectionLost;
            socketService.OnDisconnectedHandler -= OnSocketDisconnected;
            socketService.OnMessageReceivedHandler -= OnSocketMessageReceived;
            socketService.Dispose();
            socketService = null;
        }

        private void OnSocketConnected()
        {
            // Answers the socket connect with the zone select packet; a null zone is sent as an
            // empty payload.
            Request(LohmClientConstants.ZoneSelectCommand, Encoding.UTF8.GetBytes(zone ?? string.Empty));
        }

        private void OnSocketMessageReceived(BinaryServerCommand msg)
        {
            // The zone reply ends the connect attempt and is forwarded neither to
            // MessageReceivedEvent nor to ResponseSignal.
            if (msg.CommandID == LohmClientConstants.ZoneSelectCommand)
            {
                OnZoneSelected();
                return;
            }
            if (MessageReceivedEvent != null)
            {
                MessageReceivedEvent(msg);
            }
            ResponseSignal.Dispatch(msg);
        }

        private void OnZoneSelected()
        {
            if (isZoneSelected)
            {
                return;
            }
            isZoneSelected = true;
            IsConnecting = false;
            ResetFailedAttempts();
            connectWatch.Stop();
            TimeForLastConnectInMilliseconds = connectWatch.ElapsedMilliseconds;
            UnityEngine.Debug.Log("LohmClient: connected to " + host + ":" + port + " zone " + zone + " in " + TimeForLastConnectInMilliseconds + " ms");
            if (ConnectedEvent != null)
            {
                ConnectedEvent();
            }
            ConnectionEstablishedSignal.Dispatch();
        }

        private void OnSocketConnectionFailed(ConnectionError error)
        {
            failedAttempts++;
            // Suppose the limit were 3 with automatic reconnect on: failures 1 and 2 retry the
            // same host and port, and failure 3 is reported. With automatic reconnect off, the
            // first failure is reported.
            if (AutomaticReconnect && failedAttempts < LohmClientConstants.MaxConnectionAttempts)
            {
                UnityEngine.Debug.LogWarning("LohmClient: connection attempt " + failedAttempts + " failed (" + error + "), trying again");
                socketService.Connect(host, port);
                return;
            }
            // Reset so that the next Connect or Reconnect counts from zero.
            ResetFailedAttempts();
            IsConnecting = false;
            UnityEngine.Debug.LogWarning("LohmClient: connection to " + host + ":" + port + " failed (" + error + ")");
            if (ConnectionFailedEvent != null)
            {
                ConnectionFailedEvent(error);
            }
            // The signal always carries CoreConnectionFailed; the socket's error reaches only the
            // event and the log.
            ConnectionFailedSignal.Dispatch(ConnectionProblem.CoreConnectionFailed);
        }

        private void OnSocketConnectionLost()
        {
            UnityEngine.Debug.LogWarning("LohmClient: connection to " + host + ":" + port + " lost");
            IsConnecting = false;
            if (ConnectionLostEvent != null)
            {
                ConnectionLostEvent();
            }
            // Lost without the client asking: reconnect silently first; only when that fails the
            // player is told, through the failed signal.
            if (AutomaticReconnect && !IsForcedDisconnect)
            {
                Reconnect(false, ConnectionProblem.CoreConnectionLost);
                return;
            }
            ConnectionLostSignal.Dispatch(ConnectionProblem.CoreConnectionLost);
        }

        private void OnSocketDisconnected()
        {
            if (isReplacingConnection)
            {
                return;
            }
            UnityEngine.Debug.Log("LohmClient: disconnected" + (IsForcedDisconnect ? " (forced)" : string.Empty));
            if (ConnectionLostEvent != null)
            {
                ConnectionLostEvent();
            }
            // The reconnect flow decides from the flags what follows: nothing after a forced
            // disconnect, and no notice when the next one is suppressed.
            ConnectionLostSignal.Dispatch(ConnectionProblem.CoreConnectionLost);
        }
    }
}
