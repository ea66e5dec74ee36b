using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace com.elroria.warlands.gameplay.battles
{
    /// <summary>
    /// Properties of the battle setup dialog, taken from the battle info reply: both main
    /// participants, the preparation times, unit fractions, supporter limit and the attacked tile
    /// in server coordinates.
    /// </summary>
    public class BattleSetupDialogPropertiesVO : ABattleDialogPropertiesVO
    {
        public DataIBattleParticipantViewNetwork AttackerVO { get; set; }

        public DataIBattleParticipantViewNetwork DefenderVO { get; set; }

        public int DestructionTime { get; set; }

        public int AssaultTime { get; set; }

        public double AttackInfantryFraction { get; set; }

        public double AttackRangeFraction { get; set; }

        public double AttackCavalryFraction { get; set; }

        public double DefenseInfantryFraction { get; set; }

        public double DefenseRangeFraction { get; set; }

        public double DefenseCavalryFraction { get; set; }

        public int MaxAttSupporters { get; set; }

        public DataHexPointNetwork ServerAttackPosition { get; set; }

        public bool IsFakeBattleDialog { get; set; }

        /// <summary>
        /// Takes the battle values of a newer reply; the chosen heroes and the fake flag stay.
        /// </summary>
        public void UpdateProperties(BattleSetupDialogPropertiesVO other)
        {
            AttackerVO = other.AttackerVO;
            DefenderVO = other.DefenderVO;
            DestructionTime = other.DestructionTime;
            AssaultTime = other.AssaultTime;
            AttackInfantryFraction = other.AttackInfantryFraction;
            AttackRangeFraction = other.AttackRangeFraction;
            AttackCavalryFraction = other.AttackCavalryFraction;
            DefenseInfantryFraction = other.DefenseInfantryFraction;
            DefenseRangeFraction = other.DefenseRangeFraction;
            DefenseCavalryFraction = other.DefenseCavalryFraction;
            MaxAttSupporters = other.MaxAttSupporters;
            ServerAttackPosition = other.ServerAttackPosition;
        }
    }
}
