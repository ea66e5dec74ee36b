using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// The dialog where the player chooses a name ("PlayerNameDialog"); opened by
    /// OpenPlayerNameDialogCommand. The confirm button hands the typed name to the mediator.
    /// </summary>
    public class PlayerNameDialogView : ADialogScreenView
    {
        public event GenericEvent<string> ConfirmNameEvent;

        [SerializeField]
        private InputField nameInput;

        public void UI_OnConfirmClicked()
        {
            ConfirmNameEvent.Fire(nameInput.text);
        }
    }
}
