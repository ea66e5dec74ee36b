/*
 * Server picker window that runs only in debug builds. It finds the scene's ContextView, takes its
 * signals and models from the injection binder, and waits for ShowServerSelectionDialogSignal.
 * When that arrives, it shows the cached server, or the first listed one, in the input fields. It
 * then fills the table with every instance, adding the saved player name and id for zones that
 * have them. Choosing a row, or connecting after typing an address, resolves a ServerInstanceVO,
 * dispatches ServerSelectedSignal and destroys the window. The servers dictionary, keyed by ip,
 * links rows and typed hosts back to their instances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.signal;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.uiWidgets;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.framework.api;

namespace com.elroria.warlands.gameServer.view
{
    public class ServerSelectionWindowController : MonoBehaviour
    {
        /// <summary>
        /// Added by UI_OnIPEditEnd to a typed host that has no port and does not end in ".net".
        /// </summary>
        private const int DEFAULT_PORT = 9339;

        /// <summary>
        /// Zone that marks a hand-typed server. A cached entry with this zone is shown as
        /// "ip:port".
        /// </summary>
        private const string DEFAULT_ZONE_NAME = "server";

        private const string PORT_DELIMITER = ":";

        [SerializeField]
        private InputField serverIpInput;

        [SerializeField]
        private InputField serverZoneInput;

        [SerializeField]
        private Text serverNameText;

        [SerializeField]
        private UITableComponent serverTable;

        [SerializeField]
        private GameObject contents;

        [SerializeField]
        private GameObject[] hideWhenConnecting;

        [SerializeField]
        private ContextView context;

        private GameServerNetworkConfigModel gameServerNetworkConfigModel;

        private IPreferenceModel preferencesModel;

        private AccountPrefsController accountPrefsController;

        private ShowServerSelectionDialogSignal showServerSelectionSignal;

        private ServerSelectedSignal serverSelectedSignal;

        /// <summary>
        /// Keyed by ServerInstanceVO.Ip and filled by FillServerList with Add, which throws if two
        /// instances share an ip or the list is filled twice without a reset.
        /// </summary>
        private Dictionary<string, ServerInstanceVO> servers;

        private List<ServerInstanceVO> serverInstances;

        /// <summary>
        /// The first OnLevelWasLoaded call is ignored. Any later scene load destroys the window.
        /// </summary>
        private bool firstLoad = true;

        public ServerSelectionWindowController()
        {
        }

        private void Awake()
        {
            if (!UnityEngine.Debug.isDebugBuild)
            {
                Destroy(this.gameObject);
            }
        }

        private void Start()
        {
            this.servers = new Dictionary<string, ServerInstanceVO>();
            this.GetContext();
        }

        private void OnDestroy()
        {
            // The listener exists only if InitializeInjections ran, so it is removed only when the
            // signal was fetched.
            if (this.showServerSelectionSignal != null)
            {
                this.showServerSelectionSignal.RemoveListener(this.HandleShowServerSelection);
            }
        }

        private void OnLevelWasLoaded()
        {
            if (this.firstLoad)
            {
                this.firstLoad = false;
            }
            else
            {
                Destroy(this.gameObject);
            }
        }

        private void GetContext()
        {
            if (this.context == null)
            {
                // Falls back to the first ContextView found in the scene when none was assigned in
                // the inspector.
                this.context = UnityEngine.Object.FindObjectOfType<ContextView>();
            }
            var injectionBinderProvider = this.context.context as IInjectionBinderProvider;
            // If the context has no injection binder, nothing is injected, the show signal is
            // never received, and the window stays idle.
            if (injectionBinderProvider == null)
            {
                return;
            }
            this.InitializeInjections(injectionBinderProvider);
        }

        private void ShowCachedGameServer(string ip, string servername, string serverzone)
        {
            this.serverIpInput.text = ip;
            this.serverNameText.text = servername;
            this.serverZoneInput.text = serverzone;
        }

        private void InitializeInjections(IInjectionBinderProvider injectionBinderProvider)
        {
            // Every dependency is fetched here, in one pass. The handler below relies on each of
            // them, so all must be bound in the context.
            this.showServerSelectionSignal = injectionBinderProvider.InjectionBinder.GetInstance<ShowServerSelectionDialogSignal>();
            this.showServerSelectionSignal.AddListener(this.HandleShowServerSelection);
            this.serverSelectedSignal = injectionBinderProvider.InjectionBinder.GetInstance<ServerSelectedSignal>();
            this.gameServerNetworkConfigModel = injectionBinderProvider.InjectionBinder.GetInstance<GameServerNetworkConfigModel>();
            this.preferencesModel = injectionBinderProvider.InjectionBinder.GetInstance<IPreferenceModel>();
            this.accountPrefsController = injectionBinderProvider.InjectionBinder.GetInstance<AccountPrefsController>();
        }

        private void HandleShowServerSelection(List<ServerInstanceVO> serverInstances)
        {
            this.serverInstances = serverInstances;
            this.contents.SetActive(true);
            CachedGameServer serverCache = this.gameServerNetworkConfigModel.CachedGameServer;
            // The cache counts only if both ip and zone are present. Otherwise the first listed
            // instance is shown, so the list must not be empty, or indexing throws
            // ArgumentOutOfRangeException.
            if (string.IsNullOrEmpty(serverCache.Ip) || string.IsNullOrEmpty(serverCache.Zone))
            {
                ServerInstanceVO serverInstanceVO = serverInstances[0];
                this.ShowCachedGameServer(serverInstanceVO.Ip, serverInstanceVO.InstanceLocaId, serverInstanceVO.Zone);
            }
            else
            {
                string serverIp = serverCache.Ip;
                // A hand-typed server is shown with its port and with the zone name as its label.
                // For example, cached ip "h", zone "server" and port "9339" show as "h:9339",
                // labelled "server".
                if (serverCache.Zone == DEFAULT_ZONE_NAME)
                {
                    serverIp = serverIp + ":" + serverCache.Port;
                    serverCache.ServerName = DEFAULT_ZONE_NAME;
                }
                this.ShowCachedGameServer(serverIp, serverCache.ServerName, serverCache.Zone);
            }
            this.FillServerList(serverInstances);
        }

        private void FillServerList(List<ServerInstanceVO> list)
        {
            var tempContents = new List<List<object>>();
            // Each row holds [ip, InstanceLocaId], plus a label such as "P[42]" when that zone has
            // a saved player name "P" and id 42.
            for (int i = 0; i < list.Count; i++)
            {
                this.servers.Add(list[i].Ip, list[i]);
                var buttonContents = new List<object> { list[i].Ip, list[i].InstanceLocaId };
                // Whether the zone has a saved player id decides if the third cell is added. A
                // missing name defaults to empty and a missing id to 0.
                if (this.preferencesModel.HasKey(AccountPrefsController.GetKeyForZone(PreferenceKey.AccountPlayerID, list[i].ZoneId)))
                {
                    string playerName = this.preferencesModel.GetString(AccountPrefsController.GetKeyForZone(PreferenceKey.AccountPlayerName, list[i].ZoneId), string.Empty);
                    int playerID = this.preferencesModel.GetInt(AccountPrefsController.GetKeyForZone(PreferenceKey.AccountPlayerID, list[i].ZoneId), 0);
                    buttonContents.Add(playerName + "[" + playerID + "]");
                }
                tempContents.Add(buttonContents);
            }
            this.serverTable.SetContent(tempContents);
        }

        /// <summary>
        /// Takes the Text of a clicked row. An ip that is not in servers only fills the input and
        /// does not connect.
        /// </summary>
        public void SelectServer(Text ip)
        {
            string serverIp = ip.text;
            if (this.serverIpInput != null)
            {
                this.serverIpInput.text = serverIp;
                ServerInstanceVO selectedServer;
                if (this.servers.TryGetValue(serverIp, out selectedServer))
                {
                    this.serverNameText.text = selectedServer.InstanceLocaId;
                    this.serverZoneInput.text = selectedServer.Zone;
                    this.Connect();
                }
            }
        }

        public void DeletePrefsFromServer(Text ip)
        {
            string serverIp = ip.text;
            if (this.serverIpInput != null)
            {
                this.serverIpInput.text = serverIp;
                ServerInstanceVO selectedServer;
                if (this.servers.TryGetValue(serverIp, out selectedServer))
                {
                    // Removes every account pref for that zone, then rebuilds the table from the
                    // stored list, so the row loses its player cell and its delete button.
                    this.accountPrefsController.DeleteAllKeysForZone(selectedServer.ZoneId);
                    // Reset needed because HandleShowServerSelection refills servers with Add,
                    // which throws on keys that already exist.
                    this.servers = new Dictionary<string, ServerInstanceVO>();
                    this.serverTable.Clear();
                    this.HandleShowServerSelection(this.serverInstances);
                }
            }
        }

        /// <summary>
        /// Does nothing unless both the ip and zone fields have text.
        /// </summary>
        public void Connect()
        {
            string ip = this.serverIpInput.text;
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }
            string zone = this.serverZoneInput.text;
            if (string.IsNullOrEmpty(zone))
            {
                return;
            }
            int port;
            string ipWithoutPort = this.RemovePortFromIP(ip, out port);
            ServerInstanceVO serverInstanceVO;
            // Looks up the host without its port. A listed instance wins over the typed zone and
            // port. An unknown host becomes a new instance with port 0 when none was typed, and
            // ZoneId 0.
            this.servers.TryGetValue(ipWithoutPort, out serverInstanceVO);
            if (serverInstanceVO == null)
            {
                serverInstanceVO = new ServerInstanceVO();
                serverInstanceVO.Ip = ipWithoutPort;
                serverInstanceVO.Port = port;
                serverInstanceVO.Zone = zone;
            }
            // The signal is dispatched first. The window then hides its listed objects, locks the
            // inputs and destroys itself, so a server is chosen only once.
            this.serverSelectedSignal.Dispatch(serverInstanceVO);
            foreach (GameObject go in this.hideWhenConnecting)
            {
                go.SetActive(false);
            }
            this.serverIpInput.enabled = false;
            this.serverZoneInput.enabled = false;
            Destroy(this.gameObject);
        }

        /// <summary>
        /// Splits on ":", returning the first part as host and parsing the last part as the port.
        /// For example, "h:9339" returns "h" with port 9339; "h:abc" throws FormatException.
        /// Without a colon the input is returned unchanged with port 0.
        /// </summary>
        private string RemovePortFromIP(string ipAddress, out int port)
        {
            port = 0;
            if (this.IPContainsPort(ipAddress))
            {
                string[] sec = ipAddress.Split(Convert.ToChar(PORT_DELIMITER));
                port = int.Parse(sec[sec.Length - 1]);
                return sec[0];
            }
            return ipAddress;
        }

        public void UI_OnIPEditEnd()
        {
            string ip = this.serverIpInput.text;
            // The trimmed text is written back only in the branch below that appends the port.
            ip = ip.Trim().TrimEnd('\r', '\n');
            if (string.IsNullOrEmpty(ip))
            {
                this.serverIpInput.placeholder.enabled = true;
            }
            bool isAdress = this.isServerAddressADomain(ip);
            // A bare host such as "h" becomes "h:9339" with zone "server". A host ending in
            // ".net", or text that already has a colon, is left as typed.
            if (!this.IPContainsPort(ip) && !isAdress)
            {
                this.serverIpInput.text = ip + PORT_DELIMITER + DEFAULT_PORT;
                this.serverZoneInput.text = DEFAULT_ZONE_NAME;
            }
            // The name label is hidden because typed values may no longer match the shown instance
            // name.
            this.serverNameText.enabled = false;
        }

        /// <summary>
        /// True only when the part after the last dot is exactly "net", case-sensitive. "a.b.net"
        /// is true, while "a.b.com" and "h" are false.
        /// </summary>
        private bool isServerAddressADomain(string text)
        {
            string[] splits = text.Split('.');
            if (splits[splits.Length - 1] == "net")
            {
                return true;
            }
            return false;
        }

        private bool IPContainsPort(string ip)
        {
            // Any colon anywhere counts as a port being present.
            return ip.Contains(PORT_DELIMITER);
        }

        /// <summary>
        /// Shows the placeholder for an empty zone, and hides the name label for the same reason as
        /// after an ip edit.
        /// </summary>
        public void UI_OnZoneEditEnd()
        {
            if (string.IsNullOrEmpty(this.serverZoneInput.text))
            {
                this.serverZoneInput.placeholder.enabled = true;
            }
            this.serverNameText.enabled = false;
        }
    }
}
