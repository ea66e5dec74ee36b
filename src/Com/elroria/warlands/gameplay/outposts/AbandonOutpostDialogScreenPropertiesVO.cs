using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// Opening data for the abandon outpost dialog: the outpost and what runs once the player
    /// agrees to abandon it.
    /// </summary>
    public class AbandonOutpostDialogScreenPropertiesVO : IScreenPropertiesVO
    {
        public int OutpostID { get; set; }

        public GenericEvent AbandonAction { get; set; }
    }
}
