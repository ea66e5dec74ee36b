/*
 * Keeps the parsed network configuration and the selected game server, and saves that selection in
 * PlayerPrefs so it can be read back later. Setting SelectedInstanceVO writes five string keys:
 * name, ip, zone id, zone and port. CachedGameServer reads those keys back as plain strings.
 * CreateServerInstanceVOFromCachedServer turns those strings into a ServerInstanceVO again.
 * GetServerInstanceVOById searches NetworkConfigurationVO, so that property must be set first.
 */
using System;
using UnityEngine;
using com.elroria.warlands.gameServer.vos;

namespace com.elroria.warlands.gameServer.model
{
    public class GameServerNetworkConfigModel
    {
        public const string CachedServerNamePlayerPrefsKey = "cached_game_server_name";

        public const string CachedServerIpPlayerPrefsKey = "cached_game_server_ip";

        public const string CachedZoneIdPlayerPrefsKey = "cached_game_server_zoneid";

        public const string CachedZonePlayerPrefsKey = "cached_game_server_zone";

        public const string CachedPortPlayerPrefsKey = "cached_game_server_port";

        /// <summary>
        /// Backing field, so the setter can save the instance each time it is assigned.
        /// </summary>
        private ServerInstanceVO selectedInstanceVO;

        public GameServerNetworkConfigModel()
        {
        }

        public bool IsInDebugMode { get; set; }

        public NetworkConfigurationOrigin ConfigurationOrigin { get; set; }

        public NetworkConfigurationVO NetworkConfigurationVO { get; set; }

        public ServerInstanceVO SelectedInstanceVO
        {
            get
            {
                return this.selectedInstanceVO;
            }
            set
            {
                this.selectedInstanceVO = value;
                // The value must not be null, because each write below reads a field of it.
                // Numbers are stored as decimal text, so port 9339 is saved as "9339".
                PlayerPrefs.SetString(CachedServerNamePlayerPrefsKey, this.selectedInstanceVO.InstanceLocaId);
                PlayerPrefs.SetString(CachedServerIpPlayerPrefsKey, this.selectedInstanceVO.Ip);
                PlayerPrefs.SetString(CachedZoneIdPlayerPrefsKey, this.selectedInstanceVO.ZoneId.ToString());
                PlayerPrefs.SetString(CachedZonePlayerPrefsKey, this.selectedInstanceVO.Zone);
                PlayerPrefs.SetString(CachedPortPlayerPrefsKey, this.selectedInstanceVO.Port.ToString());
            }
        }

        public CachedGameServer CachedGameServer
        {
            get
            {
                // When a key was never written, PlayerPrefs.GetString returns an empty string, so
                // on a fresh install every field comes back empty rather than null.
                var cachedServer = new CachedGameServer();
                cachedServer.ServerName = PlayerPrefs.GetString(CachedServerNamePlayerPrefsKey);
                cachedServer.Ip = PlayerPrefs.GetString(CachedServerIpPlayerPrefsKey);
                cachedServer.ZoneId = PlayerPrefs.GetString(CachedZoneIdPlayerPrefsKey);
                cachedServer.Zone = PlayerPrefs.GetString(CachedZonePlayerPrefsKey);
                cachedServer.Port = PlayerPrefs.GetString(CachedPortPlayerPrefsKey);
                return cachedServer;
            }
        }

        /// <summary>
        /// Returns the first instance whose InstanceId matches, or null when nothing matches. It
        /// also logs an error and returns null when the configuration is not set.
        /// </summary>
        public ServerInstanceVO GetServerInstanceVOById(int instanceId)
        {
            if (this.NetworkConfigurationVO == null)
            {
                UnityEngine.Debug.LogError("NetworkConfigurationVO is not set!");
                return null;
            }
            foreach (ServerInstanceVO instance in this.NetworkConfigurationVO.ServerInstances)
            {
                if (instance.InstanceId == instanceId)
                {
                    return instance;
                }
            }
            return null;
        }

        public ServerInstanceVO CreateServerInstanceVOFromCachedServer(CachedGameServer cachedGameServer)
        {
            // Only Ip, Port, ZoneId and Zone are copied over; the cached server name is not used
            // here.
            var serverInstanceVO = new ServerInstanceVO();
            serverInstanceVO.Ip = cachedGameServer.Ip;
            if (!string.IsNullOrEmpty(cachedGameServer.Port))
            {
                // Empty strings are skipped and the field stays 0. Text that is not a number
                // throws FormatException, and a value outside -32768..32767 throws
                // OverflowException.
                serverInstanceVO.Port = Convert.ToInt16(cachedGameServer.Port);
            }
            if (!string.IsNullOrEmpty(cachedGameServer.ZoneId))
            {
                serverInstanceVO.ZoneId = Convert.ToInt16(cachedGameServer.ZoneId);
            }
            serverInstanceVO.Zone = cachedGameServer.Zone;
            return serverInstanceVO;
        }
    }
}
