/*
 * Builds random BattleVO objects for exercising the attack warning list without a server.
 * GetRandomBattle first rolls whether the own side attacks. One of two builders then fills in a
 * battle from shared random helpers: target, enemy alliance and names, own names, kingdom,
 * strengths, coordinates and outpost flag. All state is static and shared by every caller: one
 * lazily created Random plus three counters. The counters give each battle a fresh BattleId and
 * each main participant fresh entity and player ids. The own side always uses OwnAllianceId and
 * the fixed own alliance name.
 */
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
//System namespaces
using System;
using System.Collections.Generic;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;

namespace com.elroria.warlands.gameplay.attackWarning.mock {

    public class AttackWarningMockGenerator {

        private static Random ran;

        /// <summary>
        /// Public so the debug add command can set it to the own alliance's entity id before
        /// generating; until then every own participant carries -2.
        /// </summary>
        public static int OwnAllianceId = -2;
        private static readonly string OwnAllianceName = "Invitors";
        private static readonly string PlayerName = "Grayskull";

        /// <summary>
        /// Post-incremented: a battle copies the current value and only then advances it, so the
        /// first generated battle has id 0.
        /// </summary>
        private static int BattleId = 0;
        /// <summary>
        /// The entity and player counters are pre-incremented by their getters, so the first ids
        /// handed out are 1. Each battle consumes two of each, one per main participant.
        /// </summary>
        private static int EntityId = 0;
        private static int PlayerId = 0;

        private static readonly int[] SkinIds = {
            111100000,
            111100001,
            111100002,
        };

        private static readonly string[] EnemyAllianceNames = {
            "Evil Empire",
            "Sorcerers",
            "Robots",
            "Aliens",
            "Dark Side"
        };

        /// <summary>
        /// Parallel to EnemyAllianceNames: both are read at the same index, so the two arrays must
        /// keep the same length and order.
        /// </summary>
        private static readonly int[] EnemyAllianceIds = {
            1,
            12,
            34,
            56,
            78
        };

        private static readonly string[] EnemyPlayerNames = {
            "Palpatine",
            "Dracula",
            "Dr. No",
            "Tarkin",
            "Jabba"
        };

        private static readonly string[] EnemyHeroNames = {
            "Darth Vader",
            "Vampire",
            "Oddjob",
            "Stromtrooper",
            "Boba Fett"
        };

        private static readonly string[] OwnHeroNames = {
            "He-Man",
            "Man-At-Arms",
            "Buzz-Off",
            "Fisto",
            "Mechanek"
        };

        private static int GetEntityId() {
            EntityId++;
            return EntityId;
        }

        private static int GetPlayerId() {
            PlayerId++;
            return PlayerId;
        }

        /// <summary>
        /// GetAttackType comes out true for 2 of its 9 possible rolls, so most generated battles
        /// are defenses.
        /// </summary>
        public static BattleVO GetRandomBattle() {
            var isAttacking = false;
            GetAttackType (out isAttacking);
            BattleVO battleVO = null;

            if (isAttacking) {
                battleVO = GetRandomAttackBattle();
            } else {
                battleVO = GetRandomDefenseBattle();
            }
            return battleVO;
        }

        /// <summary>
        /// Defense battle: an enemy hero attacks an own or alliance defender, which is either an
        /// area with skin 0 or a hero with a random skin. Supporter lists stay empty and each
        /// strength is 1 to 99. EndingTimestamp is 30 to 499, and both coordinates fall in 1200 to
        /// 1399 on the main kingdom. KindgomType is rolled separately from the coordinate's
        /// kingdom.
        /// </summary>
        private static BattleVO GetRandomDefenseBattle() {
            var defenderSkinId = 0;

            var defenderType = GetAreaOrHero (out defenderSkinId);

            var isOwnBattle = true;
            var battleType = BattleType.OwnBattle;
            GetBattleTarget (out isOwnBattle, out battleType);

            var allianceName = string.Empty;
            var allianceId = 0;
            var enemyPlayerName = string.Empty;
            var enemyHeroName = string.Empty;
            GetRandomEnemyAlliance (out allianceName, out allianceId, out enemyPlayerName, out enemyHeroName);

            var ownPlayerName = string.Empty;
            var ownHeroName = string.Empty;
            GetDefenderNames(isOwnBattle, out ownPlayerName, out ownHeroName);

            var kindgomType = GetRandomKingdom();

            var random = GetRandom();

            var resultVO = new BattleVO {
                AttackSupporters = new List<BattleParticipantVO>(),
                DefenderSupporters = new List<BattleParticipantVO>(),
                BattleId = BattleId,
                BattleType = battleType,
                DefenderType = defenderType,
                EndingTimestamp = random.Next(30, 500),
                IsDestruction = false,
                GlobalBattleStrengthAttacker = random.Next(1, 100),
                GlobalBattleStrengthDefender = random.Next(1, 100),
                Coordinate = new Coordinate(new IntVector2(random.Next(1200, 1400), random.Next(1200, 1400)), KingdomType.MainKingdom),
                KindgomType = kindgomType,
                IsLocatedOnOutpost = GetRandomIsOnOutpost(defenderType)
            };
            var mainAttacker = new BattleParticipantVO {
                AllianceId = allianceId,
                AllianceName = allianceName,
                BattleStrength = 0,
                EntityId = GetEntityId(),
                EntityType = DataEntityTypeType.HERO,
                IsOwn = false,
                Level = random.Next(3, 70),
                PlayerId = GetPlayerId(),
                Name = enemyHeroName,
                PlayerName = enemyPlayerName,
             };
            var mainDefender = new BattleParticipantVO {
                AllianceId = OwnAllianceId,
                AllianceName = OwnAllianceName,
                BattleStrength = 0,
                EntityId = GetEntityId(),
                EntityType = defenderType,
                IsOwn = isOwnBattle,
                Level = random.Next(3, 70),
                PlayerId = GetPlayerId(),
                Name = ownHeroName,
                PlayerName = ownPlayerName,
                SkinId = defenderSkinId
            };
            resultVO.MainAttacker = mainAttacker;
            resultVO.MainDefender = mainDefender;
            BattleId++;
            return resultVO;
        }

        /// <summary>
        /// Attack battle: an own hero with a random skin attacks an enemy hero. Target, names,
        /// kingdom and numeric ranges are drawn as in the defense builder. DefenderType and the
        /// defender's EntityType are both HERO, so the outpost roll applies.
        /// </summary>
        private static BattleVO GetRandomAttackBattle() {
            var attackerSkinId = GetRandomSkinId();

            var attackerType = DataEntityTypeType.HERO;

            var isOwnBattle = true;
            var battleType = BattleType.OwnBattle;
            GetBattleTarget (out isOwnBattle, out battleType);

            var allianceName = string.Empty;
            var allianceId = 0;
            var enemyPlayerName = string.Empty;
            var enemyHeroName = string.Empty;
            GetRandomEnemyAlliance (out allianceName, out allianceId, out enemyPlayerName, out enemyHeroName);

            var ownPlayerName = string.Empty;
            var ownHeroName = string.Empty;
            GetDefenderNames(isOwnBattle, out ownPlayerName, out ownHeroName);

            var kindgomType = GetRandomKingdom();

            var random = GetRandom();

            var resultVO = new BattleVO();
            resultVO.AttackSupporters = new List<BattleParticipantVO>();
            resultVO.DefenderSupporters = new List<BattleParticipantVO>();
            resultVO.BattleId = BattleId;
            resultVO.BattleType = battleType;
            resultVO.DefenderType = attackerType;
            resultVO.EndingTimestamp = random.Next(30, 500);
            resultVO.IsDestruction = false;
            resultVO.GlobalBattleStrengthAttacker = random.Next(1, 100);
            resultVO.GlobalBattleStrengthDefender = random.Next(1, 100);
            resultVO.Coordinate = new Coordinate(new IntVector2(random.Next(1200, 1400), random.Next(1200, 1400)), KingdomType.MainKingdom);          
            resultVO.KindgomType = kindgomType;
            resultVO.IsLocatedOnOutpost = GetRandomIsOnOutpost(attackerType);

            var mainAttacker = new BattleParticipantVO {
                AllianceId = OwnAllianceId,
                AllianceName = OwnAllianceName,
                BattleStrength = 0,
                EntityId = GetEntityId(),
                EntityType = DataEntityTypeType.HERO,
                IsOwn = isOwnBattle,
                Level = random.Next(3, 70),
                PlayerId = GetPlayerId(),
                Name = ownHeroName,
                PlayerName = ownPlayerName,
                SkinId = attackerSkinId
            };
            var mainDefender = new BattleParticipantVO {
                AllianceId = allianceId,
                AllianceName = allianceName,
                BattleStrength = 0,
                EntityId = GetEntityId(),
                EntityType = attackerType,
                IsOwn = false,
                Level = random.Next(3, 70),
                PlayerId = GetPlayerId(),
                Name = enemyHeroName,
                PlayerName = enemyPlayerName,
            };
            resultVO.MainAttacker = mainAttacker;
            resultVO.MainDefender = mainDefender;
            BattleId++;
            return resultVO;
        }

        /// <summary>
        /// Only heroes can be on an outpost. For a hero, a roll of 1 to 4 out of 1 to 9 sets the
        /// flag, about 4 in 9.
        /// </summary>
        private static bool GetRandomIsOnOutpost(DataEntityTypeType defenderType) {
            if(defenderType != DataEntityTypeType.HERO)
                return false;

            var isOutpost = false;
            var random = GetRandom();
            var r = random.Next(1, 10);
            if(r < 5) {
                isOutpost = true;
            }
            return isOutpost;
        }

        private static void GetAttackType(out bool isAttacking) {
            var random = GetRandom();
            // Next(1, 10) yields 1 to 9; only 8 and 9 count as attacking.
            var r = random.Next(1, 10);
            if(r > 7) {
                isAttacking = true;
            } else {
                isAttacking = false;
            }
        }

        private static void GetBattleTarget(out bool isOwn, out BattleType batteType) {
            var random = GetRandom();
            var r = random.Next(1, 10);
            // Rolls of 4 to 9, six of nine, make an own battle; 1 to 3 make an alliance battle.
            if(r > 3) {
                isOwn = true;
                batteType = BattleType.OwnBattle;
            } else {
                isOwn = false;
                batteType = BattleType.AllianceBattle;
            }
        }

        private static KingdomType GetRandomKingdom() {
            var random = GetRandom();
            // Draws 1 or 2 and casts it straight to KingdomType, so only those two underlying
            // values ever occur.
            var kingdom = random.Next(1, 3);
            return (KingdomType)kingdom;
        }

        private static int GetRandomSkinId() {
            var random = GetRandom();
            return SkinIds[random.Next(0, SkinIds.Length)];
        }

        /// <summary>
        /// Own battles use the fixed PlayerName and a hero from OwnHeroNames; otherwise both names
        /// come from the enemy lists. Both builders put these names on their own-side participant.
        /// </summary>
        private static void GetDefenderNames(bool isOwn, out string playerName, out string heroName) {
            var random = GetRandom();
            if(isOwn) {
                playerName = PlayerName;
                heroName = OwnHeroNames[random.Next(0, OwnHeroNames.Length - 1)];
            } else {
                playerName = EnemyPlayerNames[random.Next(0, EnemyPlayerNames.Length - 1)];
                heroName = EnemyHeroNames[random.Next(0, EnemyHeroNames.Length - 1)];            
            }
        }

        private static void GetRandomEnemyAlliance(out string allianceName, out int allianceId, out string playerName, out string heroName) {
            var random = GetRandom();

            // One index picks both the alliance name and id, keeping them paired; the player and
            // hero names are drawn independently of it.
            var index = random.Next(0, EnemyAllianceNames.Length - 1);
            allianceName = EnemyAllianceNames[index];
            allianceId = EnemyAllianceIds[index];
            playerName = EnemyPlayerNames[random.Next(0, EnemyPlayerNames.Length - 1)];
            var tempHeroName = EnemyHeroNames[random.Next(0, EnemyHeroNames.Length - 1)];
            heroName = tempHeroName;
        }

        private static DataEntityTypeType GetAreaOrHero(out int defenderSkinId) {
            var random = GetRandom();
            var value = random.Next(1, 10);
            // A roll of 1 to 3 out of 1 to 9 gives an area with skin id 0; any higher roll gives a
            // hero with a random skin from SkinIds.
            if(value < 4) {
                defenderSkinId = 0;
                return DataEntityTypeType.AREA;
            }
            defenderSkinId = GetRandomSkinId();
            return DataEntityTypeType.HERO;
        }

        /// <summary>
        /// Lazily creates one Random and reuses it, so every helper draws from a single sequence
        /// instead of seeding a new generator per call.
        /// </summary>
        private static Random GetRandom() {
            if(ran == null)
                ran = new Random();
            return ran;
        }
    }
}
