/*
 * Data for one stats row: localization key, display text and optional next-level difference.
 */
namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats
{
    public class BuildingStatsEntryVO
    {
        public string TextId { get; set; }

        public string Value { get; set; }

        public BuildingStatsDiffEntryVO DiffEntryVO { get; set; }
    }
}
