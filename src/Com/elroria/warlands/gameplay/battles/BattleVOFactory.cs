using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Builds and refreshes a BattleVO from the server's battle data: place, timing, the main
    /// attacker, the main defender (hero, castle or NPC), the supporters of both sides with their
    /// counts and limits, and which side of the battle the own player or alliance is on.
    /// </summary>
    public class BattleVOFactory
    {
        [Inject]
        public BattleParticipantVOFactory BattleParticipantVOFactory { private get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        public BattleVO CreateBattle(DataBattleNetwork battleData)
        {
            BattleVO battle = new BattleVO();
            UpdateBattle(battleData, battle);
            return battle;
        }

        /// <summary>
        /// Overwrites the battle with the data; the supporters get new lists, so holders of the
        /// old lists keep the old participants.
        /// </summary>
        public void UpdateBattle(DataBattleNetwork battleData, BattleVO battle)
        {
            battle.BattleId = battleData.EntityId;
            battle.Coordinate = TerrainDataModel.ConvertToGameCoordinate(battleData.Position);
            battle.KindgomType = (KingdomType)battleData.Position.MapId;
            battle.IsDestruction = battleData.IsDestruction;
            battle.TimeInSeconds = battleData.TimeInSeconds;
            battle.EndingTimestamp = (int)TimeUtil.RealTimeSinceStartup + battleData.TimeInSeconds;
            if (battleData.DefenderType != null)
            {
                battle.DefenderType = battleData.DefenderType.Value;
            }
            battle.IsLocatedOnOutpost = battleData.SpecialWorldMapObjectType != null
                && battleData.SpecialWorldMapObjectType.Value == DataEntityTypeNetwork.DataEntityTypeType.OUTPOST;

            battle.MainAttacker = BattleParticipantVOFactory.GetBattleParticipantVO(battleData.MainAttacker);
            battle.MainDefender = CreateMainDefender(battleData);
            battle.AttackSupporters = CreateParticipants(battleData.AttackSupporters);
            battle.DefenderSupporters = CreateParticipants(battleData.DefenseSupporters);

            battle.SupportAttackerCount = battleData.SupportAttackerCount;
            battle.SupportDefenderCount = battleData.SupportDefenderCount;
            battle.SupportAttackerLimit = battleData.SupportAttackerLimit;
            battle.SupportDefenderLimit = battleData.SupportDefenderLimit;
            battle.MaxAttSupporters = battleData.SupportAttackerLimit;
            battle.MaxDefSupporters = battleData.SupportDefenderLimit;

            SetOwnSide(battle);
        }

        private BattleParticipantVO CreateMainDefender(DataBattleNetwork battleData)
        {
            if (battleData.MainDefenderHero != null)
            {
                return BattleParticipantVOFactory.GetBattleParticipantVO(battleData.MainDefenderHero);
            }
            if (battleData.MainDefenderCastle != null)
            {
                return BattleParticipantVOFactory.GetBattleParticipantVO(battleData.MainDefenderCastle);
            }
            if (battleData.MainDefenderNpc != null)
            {
                return BattleParticipantVOFactory.GetBattleParticipantVO(battleData.MainDefenderNpc);
            }
            return null;
        }

        private List<BattleParticipantVO> CreateParticipants(List<DataWorldMapHeroNetwork> heroes)
        {
            List<BattleParticipantVO> participants = new List<BattleParticipantVO>();
            if (heroes != null)
            {
                for (int i = 0; i < heroes.Count; i++)
                {
                    participants.Add(BattleParticipantVOFactory.GetBattleParticipantVO(heroes[i]));
                }
            }
            return participants;
        }

        /// <summary>
        /// An own participant makes it the own battle, a participant of the own alliance an
        /// alliance battle, anything else an enemy battle; the own player can support the
        /// attacker when the own player or alliance is on the attacking side.
        /// </summary>
        private void SetOwnSide(BattleVO battle)
        {
            bool ownAttacking = IsOwn(battle.MainAttacker) || battle.AttackSupporters.Exists(IsOwn);
            bool ownDefending = IsOwn(battle.MainDefender) || battle.DefenderSupporters.Exists(IsOwn);
            bool allianceAttacking = IsOwnAlliance(battle.MainAttacker) || battle.AttackSupporters.Exists(IsOwnAlliance);
            bool allianceDefending = IsOwnAlliance(battle.MainDefender) || battle.DefenderSupporters.Exists(IsOwnAlliance);

            if (ownAttacking || ownDefending)
            {
                battle.BattleType = BattleType.OwnBattle;
                battle.CanSupportAttacker = ownAttacking;
            }
            else if (allianceAttacking || allianceDefending)
            {
                battle.BattleType = BattleType.AllianceBattle;
                battle.CanSupportAttacker = allianceAttacking;
            }
            else
            {
                battle.BattleType = BattleType.EnemyBattle;
                battle.CanSupportAttacker = false;
            }
        }

        private static bool IsOwn(BattleParticipantVO participant)
        {
            return participant != null && participant.IsOwn;
        }

        private bool IsOwnAlliance(BattleParticipantVO participant)
        {
            return participant != null && GameEntityModel.OwnAlliance != null
                && participant.AllianceId != 0
                && participant.AllianceId == GameEntityModel.OwnAlliance.GameEntityToken.EntityId;
        }
    }
}
