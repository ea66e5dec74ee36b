using System;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Dialog offering to send the selected hero back to the own castle; its confirm button
    /// raises OnConfirm.
    /// </summary>
    public class WorldMapReturnToCastleDialogView : ADialogScreenView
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
