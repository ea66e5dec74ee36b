using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Text ids of the regiments. Injected as a singleton into the reputation level providers,
    /// which take no text from it, and into the military production dialog, which labels its
    /// regiment filter with it.
    /// </summary>
    public class RegimentTextIdProvider
    {
        /// <summary>
        /// The filter of all regiments; the enum member's name as a text id.
        /// </summary>
        private const string AllUnitsTextId = "general_allUnits";

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        /// <summary>
        /// A regiment's text id is the regiment name that the balancing data gives the units of
        /// that military type (the first one whose name contains the regiment's, as "infantry" in
        /// "infantry" or "infantryTools"); the plain regiment name when no unit has one.
        /// </summary>
        public string GetTextIdByMilitaryType(RegimentTypeName regimentTypeName, MilitaryType militaryType)
        {
            if (regimentTypeName == RegimentTypeName.GeneralAllUnits)
            {
                return AllUnitsTextId;
            }
            string regiment = regimentTypeName.ToString().ToLowerInvariant();
            foreach (IUnitItemXmlNodeVo unit in BalancingXmlModel.GetItemVOs<IUnitItemXmlNodeVo>())
            {
                string name = unit.RegimentTypeName;
                if (unit.MilitaryType == militaryType && name != null && name.ToLowerInvariant().Contains(regiment))
                {
                    return name;
                }
            }
            return regiment;
        }
    }
}
