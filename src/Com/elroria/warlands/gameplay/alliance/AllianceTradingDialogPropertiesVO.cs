using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance
{
    /// <summary>
    /// Opening data of the alliance trading dialog: the player whose castle receives the resources.
    /// </summary>
    public class AllianceTradingDialogPropertiesVO : IScreenPropertiesVO
    {
        public int PlayerId { get; set; }
    }
}
