using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;

namespace com.elroria.warlands.buildings
{
    /// <summary>
    /// Everything the build menu dialog shows: the entries of each category, the wall level, and
    /// the construction in progress (null TrackingVOReader when none) with its skip options.
    /// </summary>
    public class BuildMenuViewDataVO
    {
        public Dictionary<BuildMenuCategory, List<BuildMenuItemVO>> ItemData { get; set; }

        public int CurrentWallLevel { get; set; }

        public IProgressTrackingVOReader TrackingVOReader { get; set; }

        public string ProgressBuildingTextID { get; set; }

        public string ProgressBuildingImageID { get; set; }

        public int ProgressBuildingLevel { get; set; }

        public BuildingStatus ProgressBuildingStatus { get; set; }

        /// <summary>
        /// Remaining seconds below which the construction can be finished for free.
        /// </summary>
        public float FreeSkipTime { get; set; }

        public double HcBuildingSkipCosts { get; set; }

        public bool PlayerHasMinuteSkips { get; set; }

        public bool IsAllianceHelpAllowed { get; set; }
    }
}
