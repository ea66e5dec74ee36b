using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using UnityEngine;

namespace com.elroria.warlands.buildings
{
    /// <summary>
    /// One entry of the build menu: the item it builds (XmlId, ItemXmlName), what the entry shows
    /// (text, preview, production icon, happiness, costs, build duration) and whether it can be
    /// bought (LockReason, amounts). AllowedAmount -1 means no limit.
    /// </summary>
    public class BuildMenuItemVO
    {
        public BuildMenuItemType MenuItemType { get; set; }

        public int XmlId { get; set; }

        public string ItemXmlName { get; set; }

        public string TextID { get; set; }

        public string PreviewSpriteAssetId { get; set; }

        public Sprite ProductionIcon { get; set; }

        public int HappinessAmount { get; set; }

        public List<CostEntryVO> CostEntries { get; set; }

        /// <summary>
        /// Formatted build duration as shown in the entry.
        /// </summary>
        public string BuildDuration { get; set; }

        public int RequiredLevel { get; set; }

        public int AllowedAmount { get; set; }

        public int BoughtAmount { get; set; }

        public int StoredAmount { get; set; }

        public BuildMenuLockReason LockReason { get; set; }
    }
}
