using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.vo
{
    /// <summary>
    /// Opening data of the alliance info dialog: the alliance shown and the tab to open first
    /// (None for the default one).
    /// </summary>
    public class AllianceDialogPropertiesVO : IScreenPropertiesVO
    {
        public AllianceVO AllianceVO { get; set; }

        public AllianceTabType TabTopOpen { get; set; }
    }
}
