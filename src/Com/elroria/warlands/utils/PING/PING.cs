namespace com.elroria.warlands.utils.PING
{
    /// <summary>
    /// The global id of a player: player id, game server instance, network and game, the four
    /// numbers that together name one player across all servers.
    /// </summary>
    public class PING
    {
        public PING(int playerId, int instanceId, byte networkId, int gameId)
        {
            PlayerId = playerId;
            InstanceId = instanceId;
            NetworkId = networkId;
            GameId = gameId;
        }

        public int PlayerId { get; private set; }

        public int InstanceId { get; private set; }

        public byte NetworkId { get; private set; }

        public int GameId { get; private set; }

        /// <summary>
        /// The id as one text, most general part first: game-network-instance-player.
        /// </summary>
        public string ToGNIP()
        {
            return GameId + "-" + NetworkId + "-" + InstanceId + "-" + PlayerId;
        }
    }
}
