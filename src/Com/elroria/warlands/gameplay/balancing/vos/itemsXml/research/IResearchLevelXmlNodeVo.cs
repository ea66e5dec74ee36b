using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.research
{
    /// <summary>
    /// Balancing data for one level of a research.
    /// </summary>
    public interface IResearchLevelXmlNodeVo
    {
        /// PropertyItemID Property ID
        int Id { get; set; }

        /// Damage Buffs
        List<BuffXmlNodeVO> Buffs { get; set; }

        /// VO containing res costs and required researches.
        List<CostXmlNodeVO> Costs { get; set; }

        /// Property ID, ID of this research.
        int ResearchID { get; set; }

        /// Property Level, level of this research.
        int Level { get; set; }

        /// Property UpgradeToID, next level of this research or -1.
        int UpgradeToID { get; set; }
    }
}
