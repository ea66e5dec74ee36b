using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats;

namespace com.elroria.warlands.gameplay.location.view.UI.info.vos
{
    /// <summary>
    /// One level of a building as the info dialog shows it: the level (0 shows none), its stats,
    /// its preview sprite (null for the 3D preview) and the levels below and above it, whose
    /// buttons show only when they exist.
    /// </summary>
    public class BuildingInfoViewVO
    {
        public int Level { get; set; }

        public List<BuildingStatsEntryVO> StatsEntryVos { get; set; }

        public string PreviewSpriteID { get; set; }

        public BuildingInfoViewVO Downgrade { get; set; }

        public BuildingInfoViewVO Upgrade { get; set; }
    }
}
