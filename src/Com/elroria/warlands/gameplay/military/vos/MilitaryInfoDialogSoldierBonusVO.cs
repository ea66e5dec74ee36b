namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// The terrain bonuses of a soldier's regiment: the tile that raises its attack and the one
    /// that raises its defense, with the bonus as a fraction (0.15 is 15 %).
    /// </summary>
    public class MilitaryInfoDialogSoldierBonusVO
    {
        public float AttackUpgrade { get; set; }

        public int AttackUpgradeTile { get; set; }

        public string AttackUpgradeTileName { get; set; }

        public float DefenseUpgrade { get; set; }

        public int DefenseUpgradeTile { get; set; }

        public string DefenseUpgradeTileName { get; set; }
    }
}
