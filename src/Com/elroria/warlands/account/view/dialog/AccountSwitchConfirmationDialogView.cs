/*
 * Shows two accounts side by side (name, email and level), so the user can confirm or cancel a
 * switch from one to the other. Text fields are filled by the setters and hidden when they have
 * nothing to show. The UI_ methods are hooked to buttons and turn clicks into the ConfirmClicked
 * and CancelClicked events, so the confirmation itself is handled by whoever listens to them.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.account.view.dialog.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.account.view.dialog
{
    public class AccountSwitchConfirmationDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text currentNameText;

        [SerializeField]
        private Text currentEmailText;

        [SerializeField]
        private Text otherNameText;

        [SerializeField]
        private Text otherEmailText;

        [SerializeField]
        private Text currentAccountLevelText;

        [SerializeField]
        private Text otherAccountLevelText;

        [SerializeField]
        private GameObject currentLevelContainer;

        [SerializeField]
        private GameObject otherLevelContainer;

        public event GenericEvent ConfirmClicked;

        public event GenericEvent CancelClicked;

        /// <summary>
        /// This overload writes both names but leaves both fields hidden; only the VO overload or
        /// SetFacebookName makes a name field visible again.
        /// </summary>
        public void SetNames(string currentName, string otherName)
        {
            currentNameText.gameObject.SetActive(false);
            otherNameText.gameObject.SetActive(false);
            currentNameText.text = currentName;
            otherNameText.text = otherName;
        }

        /// <summary>
        /// The level is formatted with zero decimals and rounding, so 12 shows as localized "12".
        /// </summary>
        public void SetCurrentLevel(int level)
        {
            currentAccountLevelText.text = Localize.Number(level, 0, LocalizeRoundOption.Round);
        }

        public void SetOtherLevel(int level)
        {
            otherAccountLevelText.text = Localize.Number(level, 0, LocalizeRoundOption.Round);
        }

        // Call from HUD
        public void UI_Confirm()
        {
            ConfirmClicked.Fire();
        }

        // Call from HUD
        public void UI_Cancel()
        {
            CancelClicked.Fire();
        }

        /// <summary>
        /// Each field is shown only if its value is non-empty, so a VO built without names or
        /// emails hides those rows.
        /// </summary>
        public void SetNames(AccountSwitchConfirmationVO properties)
        {
            SetStringText(currentEmailText, properties.CurrentAccountEmail);
            SetStringText(currentNameText, properties.CurrentAccountName);
            SetStringText(otherEmailText, properties.OtherAccountEmail);
            SetStringText(otherNameText, properties.OtherAccountName);
        }

        /// <summary>
        /// Replaces the other account's name, and shows it, only when the given name is non-empty;
        /// otherwise that field is hidden.
        /// </summary>
        public void SetFacebookName(string name)
        {
            SetStringText(otherNameText, name);
        }

        /// <summary>
        /// Shared rule for all visible texts: an empty or null value hides the field and leaves its
        /// old text in place, rather than showing blank text.
        /// </summary>
        private void SetStringText(Text textField, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                textField.text = value;
                textField.gameObject.SetActive(true);
            }
            else
            {
                textField.gameObject.SetActive(false);
            }
        }
    }
}
