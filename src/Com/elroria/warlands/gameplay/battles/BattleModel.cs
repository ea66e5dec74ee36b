using System.Collections.Generic;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// The battles the client knows of, keyed by battle id, with lookups by tile and by
    /// participant (hero or castle).
    /// </summary>
    public class BattleModel
    {
        private readonly List<BattleVO> battles = new List<BattleVO>();

        /// <summary>
        /// Adds the battle, or replaces the known battle with the same id.
        /// </summary>
        public void UpdateBattle(BattleVO battleVO)
        {
            int index = battles.FindIndex(b => b.BattleId == battleVO.BattleId);
            if (index >= 0)
            {
                battles[index] = battleVO;
            }
            else
            {
                battles.Add(battleVO);
            }
        }

        public void BattleEnded(int battleId)
        {
            battles.RemoveAll(b => b.BattleId == battleId);
        }

        public bool BattleExistsInModel(int battleId)
        {
            return battles.Exists(b => b.BattleId == battleId);
        }

        public bool TryGetBattleVoById(int battleId, out BattleVO battleVO)
        {
            battleVO = battles.Find(b => b.BattleId == battleId);
            return battleVO != null;
        }

        /// <summary>
        /// The model's own list (not a copy): removing from it drops the battle.
        /// </summary>
        public List<BattleVO> GetAllBattles()
        {
            return battles;
        }

        public List<BattleVO> GetListOfBattleOnPosition(Coordinate coordinate)
        {
            return battles.FindAll(b => b.Coordinate != null && b.Coordinate.KingdomType == coordinate.KingdomType && b.Coordinate.Position == coordinate.Position);
        }

        public bool GetBattleVoByHeroId(int heroId, out BattleVO battleVO)
        {
            battleVO = battles.Find(b => IsAttacker(b, DataEntityTypeNetwork.DataEntityTypeType.HERO, heroId) || IsDefender(b, DataEntityTypeNetwork.DataEntityTypeType.HERO, heroId));
            return battleVO != null;
        }

        public bool IsHeroInBattle(int heroId, out int battleId)
        {
            BattleVO battleVO;
            bool found = GetBattleVoByHeroId(heroId, out battleVO);
            battleId = found ? battleVO.BattleId : 0;
            return found;
        }

        /// <summary>
        /// True when the hero leads or supports the defending side of a battle.
        /// </summary>
        public bool IsHeroDefending(int heroId)
        {
            return battles.Exists(b => IsDefender(b, DataEntityTypeNetwork.DataEntityTypeType.HERO, heroId));
        }

        /// <summary>
        /// True when the castle (an AREA entity) is the defender of a battle.
        /// </summary>
        public bool IsCastleInBattle(int castleId, out int battleId)
        {
            BattleVO battleVO = battles.Find(b => IsDefender(b, DataEntityTypeNetwork.DataEntityTypeType.AREA, castleId));
            battleId = battleVO != null ? battleVO.BattleId : 0;
            return battleVO != null;
        }

        private static bool IsAttacker(BattleVO battle, DataEntityTypeNetwork.DataEntityTypeType type, int entityId)
        {
            return Is(battle.MainAttacker, type, entityId) || (battle.AttackSupporters != null && battle.AttackSupporters.Exists(p => Is(p, type, entityId)));
        }

        private static bool IsDefender(BattleVO battle, DataEntityTypeNetwork.DataEntityTypeType type, int entityId)
        {
            return Is(battle.MainDefender, type, entityId) || (battle.DefenderSupporters != null && battle.DefenderSupporters.Exists(p => Is(p, type, entityId)));
        }

        private static bool Is(BattleParticipantVO participant, DataEntityTypeNetwork.DataEntityTypeType type, int entityId)
        {
            return participant != null && participant.EntityType == type && participant.EntityId == entityId;
        }
    }
}
