/*
 * Value-type snapshot of the saved server read from PlayerPrefs; every field, port included, is a
 * string.
 */
namespace com.elroria.warlands.gameServer.vos
{
    public struct CachedGameServer
    {
        public string ServerName { get; set; }

        public string Ip { get; set; }

        public string Port { get; set; }

        public string Zone { get; set; }

        public string ZoneId { get; set; }
    }
}
