using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats;
using com.elroria.warlands.gameplay.location.vos;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.UI.vos
{
    /// <summary>
    /// The upgrade dialog's data for one building: its next level, the text id, the upgrade time
    /// (localized), the premium skip price, the costs and stats rows, and a preview that is either
    /// a 3D object or a sprite id (the other one is null).
    /// </summary>
    public class UpgradeBuildingVO
    {
        public IBasicBuildingVO BuildingVO { get; set; }

        public BuildingItemXmlNodeVo NextBuildingVO { get; set; }

        public string BuildingTextId { get; set; }

        public string UpgradeTime { get; set; }

        public int PremiumSkipCost { get; set; }

        public List<CostEntryVO> ReqCost { get; set; }

        public List<BuildingStatsEntryVO> StatsList { get; set; }

        public GameObject PreviewGameObject { get; set; }

        public string PreviewSpriteId { get; set; }
    }
}
