/*
 * Runs at start-up: loads the XML text asset, deserializes it into NetworkConfigurationVO and
 * stores it in GameServerNetworkConfigModel. It dispatches GameServersInitializedSignal before any
 * server is picked, so listeners see the configuration even when no server is found. A missing
 * asset or an empty server list only logs an error and returns without dispatching
 * ServerSelectedSignal.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.signal;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.startup.strange;
using UnityEngine;

namespace com.elroria.warlands.gameServer.controller
{
    /// <summary>
    /// Reads the network configuration data, picks the game server and dispatches
    /// ServerSelectedSignal, which connects to it. The server picked last time is picked again
    /// when the configuration still lists its zone; otherwise the configuration's default
    /// instance. The GAMESERVER_PORT environment variable overrides the port.
    /// </summary>
    public class GameServerInitCommand : AStrangeInitCommand
    {
        public const string NetworkConfigurationPath = "NetworkConfiguration";

        public const string PortVariable = "GAMESERVER_PORT";

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        [Inject]
        public ServerSelectedSignal ServerSelectedSignal { private get; set; }

        [Inject]
        public GameServersInitializedSignal GameServersInitializedSignal { private get; set; }

        public override void Execute()
        {
            // Resources.Load takes a path relative to a Resources folder, without the file
            // extension.
            TextAsset data = Resources.Load<TextAsset>(NetworkConfigurationPath);
            if (data == null)
            {
                Debug.LogError("GameServerInitCommand: no network configuration at Resources/" + NetworkConfigurationPath);
                return;
            }
            NetworkConfigurationVO configuration;
            using (var reader = new StringReader(data.text))
            {
                // Malformed XML makes Deserialize throw, so nothing is stored and no signal is
                // dispatched.
                configuration = (NetworkConfigurationVO)new XmlSerializer(typeof(NetworkConfigurationVO)).Deserialize(reader);
            }
            GameServerNetworkConfigModel.NetworkConfigurationVO = configuration;
            GameServerNetworkConfigModel.ConfigurationOrigin = NetworkConfigurationOrigin.NetworkXml;
            GameServersInitializedSignal.Dispatch();

            ServerInstanceVO server = PickServer(configuration);
            if (server == null)
            {
                Debug.LogError("GameServerInitCommand: the network configuration lists no server");
                return;
            }
            int port;
            string portSetting = Environment.GetEnvironmentVariable(PortVariable);
            // A value that is not an integer, such as "abc", is ignored and the configured port is
            // kept; "7000" sets the picked instance's port to 7000.
            if (!string.IsNullOrEmpty(portSetting) && int.TryParse(portSetting, out port))
            {
                server.Port = port;
            }
            Debug.Log("GameServerInitCommand: picked server " + server);
            ServerSelectedSignal.Dispatch(server);
        }

        private ServerInstanceVO PickServer(NetworkConfigurationVO configuration)
        {
            CachedGameServer cached = GameServerNetworkConfigModel.CachedGameServer;
            int cachedZoneId;
            // An empty or non-numeric cached zone id skips to the default instance, as does a zone
            // the configuration no longer lists.
            if (int.TryParse(cached.ZoneId, out cachedZoneId))
            {
                ServerInstanceVO previous = configuration.GetServerInstanceByZoneId(cachedZoneId);
                if (previous != null)
                {
                    return previous;
                }
            }
            int defaultInstance;
            // A missing General section or an unparsable default falls through to the first listed
            // instance.
            if (configuration.General != null && int.TryParse(configuration.General.Defaultinstance, out defaultInstance))
            {
                // The lookup goes through the model, which holds this configuration since it was
                // stored above.
                ServerInstanceVO byDefault = GameServerNetworkConfigModel.GetServerInstanceVOById(defaultInstance);
                if (byDefault != null)
                {
                    return byDefault;
                }
            }
            // Null here means the configuration lists no instance at all.
            return configuration.ServerInstances.Count > 0 ? configuration.ServerInstances[0] : null;
        }
    }
}
