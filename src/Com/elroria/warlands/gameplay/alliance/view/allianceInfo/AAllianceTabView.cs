/*
 * Shared base type for alliance tab views; it adds nothing to ATabView.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AAllianceTabView : ATabView
    {

    }
}
