using System;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Dialog asking to move the own castle to the chosen tile; its confirm button raises
    /// OnConfirm.
    /// </summary>
    public class RelocateCastleDialogView : ADialogScreenView
    {
        public Action OnConfirm;

        public void ConfirmClicked()
        {
            if (OnConfirm != null)
            {
                OnConfirm();
            }
        }
    }
}
