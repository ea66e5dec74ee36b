using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Opens the world map ring menu on the selected tile.
    /// </summary>
    public class WorldMapRingMenuPanelProperties : IScreenPropertiesVO
    {
        public IntVector2 SelectedPosition { get; set; }
    }
}
