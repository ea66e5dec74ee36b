/*
 * Holds the external logging endpoint and the key names used for fields of log entries, covering
 * game, client, player, device, connection, error and server details.
 */
namespace com.elroria.warlands.externalLogging.model
{
    public static class ExtLogConstants
    {
        public const string API_URL = "https://logging.elroria.com";

        /// <summary>
        /// Each key's string value is the field name as written, so changing a value changes the
        /// field name, while the C# constant names can change freely.
        /// </summary>
        public const string KeyGameId = "gameId";
        public const string KeyUsedCDN = "cdn";
        public const string KeyClientVersion = "clientVersion";
        public const string KeyCountryCode = "countrCode";
        public const string KeyPlayerId = "playerId";
        public const string KeyNetworkId = "networkId";
        public const string KeyConnectionType = "connectionType";
        public const string KeyDeviceType = "deviceType";
        public const string KeyIsDebugVersion = "isDebugVersion";
        public const string KeyProcessorType = "cpu";
        public const string KeyGPUMemory = "gpu_mem";
        public const string KeyGPUName = "gpu";
        public const string KeySystemMemory = "mem_size";
        public const string KeyOS = "os";
        public const string KeyEventId = "eventId";
        public const string KeySuberrorId = "subErrorId";
        public const string KeyErrorText = "errorText";
        public const string KeyAssetVariation = "assetVariation";
        public const string KeyServerZoneID = "serverZoneID";
        public const string KeyServerIP = "serverIP";
        public const string KeyServerZone = "serverZone";
    }
}
