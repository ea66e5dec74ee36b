/*
 * Thin view for the alliance info dialog. It sets the title and converts an AllianceTabType to the
 * integer index SetTabAccessibility expects, to show or hide that tab.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using UnityEngine;
using UnityEngine.UI;
using AllianceTabType = com.elroria.warlands.gameplay.alliance.view.allianceInfo.AllianceTabType;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceInfoDialogView : ATabbedDialogScreenView
    {
        public void SetTitle(string title)
        {
            Title = title;
        }

        public void ShowTab(AllianceTabType tab)
        {
            SetTabAccessibility((int)tab, true);
        }

        public void HideTab(AllianceTabType tab)
        {
            SetTabAccessibility((int)tab, false);
        }
    }
}
