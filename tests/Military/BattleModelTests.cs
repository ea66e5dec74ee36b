/*
 * Checks the battle model's lookups on two battles built directly as value objects. Battle 1 is at
 * tile (4, 7) in the main kingdom, with hero 10 attacking castle area 5 and hero 11 supporting the
 * defence; battle 2 is at (9, 9) between heroes 12 and 13. Battle 2 is then replaced by id and
 * battle 1 is ended, and the lookups are checked again.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Xunit;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;

namespace Tests.Military
{
    public class BattleModelTests
    {
        private static BattleParticipantVO Hero(int id)
        {
            return new BattleParticipantVO { EntityId = id, EntityType = EntityType.HERO };
        }

        /// <summary>
        /// Attack supporters are always empty; only defence supporters come from the params.
        /// </summary>
        private static BattleVO Battle(int id, IntVector2 position, BattleParticipantVO attacker, BattleParticipantVO defender, params BattleParticipantVO[] defenceSupport)
        {
            return new BattleVO
            {
                BattleId = id,
                Coordinate = new Coordinate(position, KingdomType.MainKingdom),
                MainAttacker = attacker,
                MainDefender = defender,
                AttackSupporters = new List<BattleParticipantVO>(),
                DefenderSupporters = new List<BattleParticipantVO>(defenceSupport)
            };
        }

        [Fact]
        public void HeroesAreFoundOnTheirSideAndBattlesByTileAndKingdom()
        {
            BattleModel model = new BattleModel();
            IntVector2 tile = new IntVector2(4, 7);
            // The defender is an AREA with id 5, a castle rather than a hero.
            model.UpdateBattle(Battle(1, tile, Hero(10), new BattleParticipantVO { EntityId = 5, EntityType = EntityType.AREA }, Hero(11)));
            model.UpdateBattle(Battle(2, new IntVector2(9, 9), Hero(12), Hero(13)));

            Assert.True(model.IsHeroDefending(11));
            Assert.False(model.IsHeroDefending(10));
            // Hero 10 attacks in battle 1, so the out value is 1.
            Assert.True(model.IsHeroInBattle(10, out int battleId));
            Assert.Equal(1, battleId);
            // A castle id is not taken for a hero with the same id.
            Assert.False(model.IsHeroInBattle(5, out _));
            Assert.True(model.IsCastleInBattle(5, out battleId));
            Assert.Single(model.GetListOfBattleOnPosition(new Coordinate(tile, KingdomType.MainKingdom)));
            // The same tile in Limbo gives no battle, so the kingdom is part of the position
            // match.
            Assert.Empty(model.GetListOfBattleOnPosition(new Coordinate(tile, KingdomType.Limbo)));

            // An update with a known id replaces the battle instead of adding a second one.
            model.UpdateBattle(Battle(2, new IntVector2(9, 9), Hero(12), Hero(14)));
            // Still two battles, not three, after the update with id 2.
            Assert.Equal(2, model.GetAllBattles().Count);
            // Hero 14 replaced 13 as defender, so 13 no longer counts as defending.
            Assert.False(model.IsHeroDefending(13));

            model.BattleEnded(1);
            Assert.False(model.BattleExistsInModel(1));
            // Ending battle 1 also frees castle 5.
            Assert.False(model.IsCastleInBattle(5, out _));
        }
    }
}
