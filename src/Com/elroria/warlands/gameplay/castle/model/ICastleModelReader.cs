using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.castle.model
{
    /// <summary>
    /// Castle lookups that respect kingdom ownership and faction.
    /// </summary>
    public interface ICastleModelReader
        : IWorldmapModelReader<CastleVO>
    {
        /// <summary>
        /// Id of the castle the player is viewing at the moment.
        /// </summary>
        int CurrentlyVisitingCastleId { get; }

        bool HasValidCastles(PlayerEntity player);

        /// <summary>
        /// Returns the castle by its kingdom and player. Will only return owned and in the same faction with the player! Returns null if the player doesn't own this castle.
        /// </summary>
        CastleVO FindKingdomCastle(PlayerEntity player, KingdomType kingdom);

        /// <summary>
        /// Returns the list of castles by their player. Will only return owned castles and in the same faction with the player! Returns null if the player doesn't own this castle.
        /// </summary>
        Dictionary<KingdomType, CastleVO> FindPlayerCastles(PlayerEntity playerEntity);

        /// <summary>
        /// Order matters: the result is for player2 relative to player1.
        /// </summary>
        List<KingdomType> GetLockedKingdomsOfAnotherPlayer(PlayerEntity player1, PlayerEntity player2);
    }
}
