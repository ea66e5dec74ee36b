/*
 * BattleVOs are built and turned into warning entries by AttackWarningDataProvider, which writes
 * them into an AttackWarningModel. Both models are set as properties instead of being injected.
 * The tests check how entries are split into own and alliance lists, sorted by ending timestamp,
 * given their index in the sorted list, and counted as own defences. They also check that the
 * model keeps the same entry object when a known battle is updated.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.enums;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.attackWarning.utils;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.battles;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Xunit;

namespace Tests.World
{
    public class AttackWarningTests
    {
        /// <summary>
        /// Attacker and defender are flagged as own only for OwnBattle, and ownAttacks picks which
        /// side is own. For alliance and enemy battles both flags are false. CanSupportAttacker
        /// follows ownAttacks for every battle type.
        /// </summary>
        private static BattleVO Battle(int id, BattleType type, int ending, bool ownAttacks, DataEntityTypeNetwork.DataEntityTypeType defenderType)
        {
            return new BattleVO
            {
                BattleId = id,
                BattleType = type,
                EndingTimestamp = ending,
                DefenderType = defenderType,
                MainAttacker = new BattleParticipantVO { IsOwn = type == BattleType.OwnBattle && ownAttacks, PlayerName = "A" },
                MainDefender = new BattleParticipantVO { IsOwn = type == BattleType.OwnBattle && !ownAttacks, PlayerName = "D" },
                AttackSupporters = new List<BattleParticipantVO>(),
                DefenderSupporters = new List<BattleParticipantVO>(),
                CanSupportAttacker = ownAttacks
            };
        }

        // The warnings are rebuilt from the battle model: own and alliance battles split into two
        // groups sorted by ending time, enemy battles left out, the own castle's defence counted.
        [Fact]
        public void RebuildSplitsSortsAndCountsOwnCastleDefence()
        {
            var battles = new BattleModel();
            // Battle 1 is an own attack ending at 900 and battle 2 an own defence of an area
            // ending at 300. Battle 3 is an alliance defence and battle 4 an enemy battle ending
            // at 100.
            battles.UpdateBattle(Battle(1, BattleType.OwnBattle, 900, true, DataEntityTypeNetwork.DataEntityTypeType.HERO));
            battles.UpdateBattle(Battle(2, BattleType.OwnBattle, 300, false, DataEntityTypeNetwork.DataEntityTypeType.AREA));
            battles.UpdateBattle(Battle(3, BattleType.AllianceBattle, 500, false, DataEntityTypeNetwork.DataEntityTypeType.HERO));
            battles.UpdateBattle(Battle(4, BattleType.EnemyBattle, 100, false, DataEntityTypeNetwork.DataEntityTypeType.HERO));
            var model = new AttackWarningModel();
            var provider = new AttackWarningDataProvider { AttackWarningModel = model, BattleModel = battles };

            provider.CreateWarningEntriesFromBattleVOsInBattleModel();

            WarningEntryListVO list = model.GetWarningEntryList();
            // Sorting by ending time puts battle 2 (300) before battle 1 (900), so battle 1 sits
            // at index 1.
            Assert.Equal(new[] { 2, 1 }, list.WarningEntriesForOwnPlayer.ConvertAll(e => e.BattleId));
            Assert.Equal(1, list.WarningEntriesForOwnPlayer[1].IndexInSortedList);
            Assert.Single(list.WarningEntriesForOwnAlliance);
            // Battle 3 was built with ownAttacks false, which gives the Defending activity.
            Assert.Equal(WarningActivity.Defending, list.WarningEntriesForOwnAlliance[0].WarningActivity);
            // Enemy battles produce no entry, even though battle 4 ends first.
            Assert.False(model.GetByBattleId(4, out _));
            // Only battle 2 is an own defence, so the count is 1.
            Assert.Equal(1, model.AmountDefensesOfOwnPlayer);
            // Battle 2 defends an AREA and counts as the own castle's defence; battle 1 is an
            // attack.
            Assert.True(list.WarningEntriesForOwnPlayer[0].IsOwnCastleDefending());
            Assert.False(list.WarningEntriesForOwnPlayer[1].IsOwnCastleDefending());
        }

        // An update of a known battle refills the model's entry in place; removing it resorts the
        // rest.
        [Fact]
        public void UpdateReusesEntryAndRemoveResorts()
        {
            var model = new AttackWarningModel();
            var provider = new AttackWarningDataProvider { AttackWarningModel = model, BattleModel = new BattleModel() };
            // Battles 5 (ending at 50) and 6 (ending at 80) take indices 0 and 1.
            WarningEntryVO first = provider.CreateOrUpdateWarningEntry(Battle(5, BattleType.OwnBattle, 50, true, DataEntityTypeNetwork.DataEntityTypeType.HERO));
            model.UpdateEntry(first, true);
            model.UpdateEntry(provider.CreateOrUpdateWarningEntry(Battle(6, BattleType.OwnBattle, 80, true, DataEntityTypeNetwork.DataEntityTypeType.HERO)), true);

            // Battle 5 moves to end at 90, after battle 6. The provider refills the known entry
            // instead of making a new one, and the resort moves it to index 1.
            WarningEntryVO again = provider.CreateOrUpdateWarningEntry(Battle(5, BattleType.OwnBattle, 90, false, DataEntityTypeNetwork.DataEntityTypeType.AREA));
            model.UpdateEntry(again, true);
            Assert.Same(first, again);
            Assert.Equal(1, first.IndexInSortedList);

            // With battle 6 removed, battle 5 is alone at index 0. Its refilled data is now an
            // area defence, so the own defence count is 1.
            model.RemoveEntry(6);
            Assert.Equal(0, first.IndexInSortedList);
            Assert.Equal(1, model.AmountDefensesOfOwnPlayer);
        }
    }
}
