/*
 * Formatted signed difference to the next level, and whether it shows green.
 */
namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats
{
    public class BuildingStatsDiffEntryVO
    {
        public string Value { get; set; }

        public bool TintGreen { get; set; }
    }
}
