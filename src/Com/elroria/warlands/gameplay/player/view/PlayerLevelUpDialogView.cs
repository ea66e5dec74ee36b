using com.elroria.warlands.uiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.player.view
{
    /// <summary>
    /// The dialog shown when the own player reached a new level ("PlayerLevelUpDialog"), with the
    /// level reached.
    /// </summary>
    public class PlayerLevelUpDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text levelText;

        public void SetLevel(int level)
        {
            levelText.text = level.ToString();
        }
    }
}
