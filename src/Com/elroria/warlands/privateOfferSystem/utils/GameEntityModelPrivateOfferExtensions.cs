/*
 * Decides whether the local player meets an offer's preconditions. It reads the player's level and
 * experience and the main kingdom's stone and wood, then checks each value against the
 * preconditions of the matching subtype.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model.vos;

namespace com.elroria.warlands.privateOfferSystem.utils
{
    public static class GameEntityModelPrivateOfferExtensions
    {
        public static bool IsPrivateOfferValidForPlayer(this IGameEntityModelReader gameEntityModelReader, PrivateOfferVO privateOfferVO)
        {
            int level = gameEntityModelReader.OwnPlayer.GetLevel();
            int xp = gameEntityModelReader.OwnPlayer.GetCurrentExperience();
            int stone2 = gameEntityModelReader.GetPlayersResource(ResourceType.Stone, KingdomType.MainKingdom);
            int wood = gameEntityModelReader.GetPlayersResource(ResourceType.Wood, KingdomType.MainKingdom);
            // All four checks always run; any subtype without preconditions passes, so an offer
            // with no parsed conditions is valid for everyone.
            bool levelCheck = privateOfferVO.CheckPreConditions(PrivateOfferConditionSubType.PlayerLevel, level);
            bool xpCheck = privateOfferVO.CheckPreConditions(PrivateOfferConditionSubType.PlayerXP, xp);
            bool stoneCheck = privateOfferVO.CheckPreConditions(PrivateOfferConditionSubType.Stone, stone2);
            bool woodCheck = privateOfferVO.CheckPreConditions(PrivateOfferConditionSubType.Wood, wood);
            // A single failing subtype rejects the offer.
            return (levelCheck && xpCheck && stoneCheck && woodCheck);
        }
    }
}
