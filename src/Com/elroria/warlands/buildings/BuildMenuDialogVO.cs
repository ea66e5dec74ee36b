/*
 * Properties for opening the build menu: the category tab and an optional building to focus, where
 * -1 means none.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.buildings
{
	public class BuildMenuDialogVO :  IScreenPropertiesVO
    {
        public BuildMenuCategory SelectedCategory { get; set; }

		public int FocusedBuildingId { get; set; }
    }
}
