using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Opening data for the relocate castle dialog: the map cell chosen as the new castle place.
    /// </summary>
    public class RelocateCastleDialogVO : IScreenPropertiesVO
    {
        public IntVector2 SelectedPosition { get; set; }
    }
}
