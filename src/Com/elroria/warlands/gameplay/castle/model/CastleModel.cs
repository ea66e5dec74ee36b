/*
 * Finds a player's castles by scanning every kingdom's entries in the inherited worldObjects and
 * keeping, per kingdom, the first castle whose player id and faction id both match the player.
 * HasValidCastles, FindKingdomCastle and GetLockedKingdomsOfAnotherPlayer all rebuild that
 * dictionary through FindPlayerCastles on each call, so each of them scans every castle.
 * UpdateCastleFaction changes a stored castle's faction, which decides whether it still counts for
 * its owner.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.castle.model
{
    /// <summary>
    /// The castles known on the world map, by kingdom and area id. A player's castle counts only
    /// while it lies in the player's own faction.
    /// </summary>
    public class CastleModel : AWorldmapModel<CastleVO>, ICastleModelReader
    {
        public int CurrentlyVisitingCastleId { get; set; }

        public bool HasValidCastles(PlayerEntity player)
        {
            return FindPlayerCastles(player).Count > 0;
        }

        public CastleVO FindKingdomCastle(PlayerEntity player, KingdomType kingdom)
        {
            CastleVO castle;
            FindPlayerCastles(player).TryGetValue(kingdom, out castle);
            return castle;
        }

        public Dictionary<KingdomType, CastleVO> FindPlayerCastles(PlayerEntity playerEntity)
        {
            var castles = new Dictionary<KingdomType, CastleVO>();
            // A null player yields an empty result, so HasValidCastles returns false and
            // FindKingdomCastle returns null.
            if (playerEntity == null)
            {
                return castles;
            }

            int playerId = playerEntity.GameEntityToken.EntityId;
            int factionId = GetFactionId(playerEntity);
            foreach (var kingdom in worldObjects)
            {
                foreach (CastleVO castle in kingdom.Value.Values)
                {
                    // Both ids must match, and the first match in a kingdom wins; for player 7 of
                    // faction 3, a castle of player 7 listed under faction 5 is skipped.
                    if (castle.PlayerId == playerId && castle.FactionId == factionId && !castles.ContainsKey(kingdom.Key))
                    {
                        castles.Add(kingdom.Key, castle);
                    }
                }
            }
            return castles;
        }

        /// <summary>
        /// The kingdoms where player1 has a castle and player2 has none.
        /// </summary>
        public List<KingdomType> GetLockedKingdomsOfAnotherPlayer(PlayerEntity player1, PlayerEntity player2)
        {
            var locked = new List<KingdomType>();
            // If player1 has castles in kingdoms A and B and player2 only in B, the result is [A].
            Dictionary<KingdomType, CastleVO> otherCastles = FindPlayerCastles(player2);
            foreach (KingdomType kingdom in FindPlayerCastles(player1).Keys)
            {
                if (!otherCastles.ContainsKey(kingdom))
                {
                    locked.Add(kingdom);
                }
            }
            return locked;
        }

        /// <summary>
        /// A faction change moves the castle to the new faction.
        /// </summary>
        public void UpdateCastleFaction(KingdomType kingdomType, int castleId, int factionId)
        {
            CastleVO castle = GetWorldObject(kingdomType, castleId);
            // When GetWorldObject finds no castle, nothing changes.
            if (castle != null)
            {
                castle.FactionId = factionId;
            }
        }

        private static int GetFactionId(PlayerEntity player)
        {
            // The faction id in PlayerData comes first, then the faction entity's id, and 0 when
            // the player has neither.
            if (player.PlayerData != null)
            {
                return player.PlayerData.FactionId;
            }
            return player.Faction != null ? player.Faction.GameEntityToken.EntityId : 0;
        }
    }
}
