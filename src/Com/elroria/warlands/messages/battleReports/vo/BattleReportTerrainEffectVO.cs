using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// The terrain's bonus for one side of a battle, with the icons of the unit type and the
    /// combat property it applies to.
    /// </summary>
    public class BattleReportTerrainEffectVO
    {
        public TerrainTypeEffectType EffectType { get; set; }

        /// <summary>
        /// The bonus in percent.
        /// </summary>
        public int EffectModifierValue { get; set; }

        public int UnitTypeIconXmlId { get; set; }

        public int CombatTypeIconXmlId { get; set; }

        /// <summary>
        /// Set when the effect's text is shown without its last part.
        /// </summary>
        public bool HideLastPart { get; set; }
    }
}
