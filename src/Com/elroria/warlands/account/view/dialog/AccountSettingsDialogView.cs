using com.elroria.warlands.account.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.account.view.dialog
{
    /// <summary>
    /// The account settings: the stored email, a form to save the account under an email and
    /// password, and the buttons to switch the account and to connect to Facebook.
    /// </summary>
    public class AccountSettingsDialogView : ADialogScreenView
    {
        [SerializeField]
        private Text emailText;

        [SerializeField]
        private InputField emailInput;

        [SerializeField]
        private InputField passwordInput;

        [SerializeField]
        private Button saveAccountButton;

        [SerializeField]
        private UILocalizeText warningText;

        [SerializeField]
        private GameObject saveAccountContainer;

        [SerializeField]
        private FacebookAccountComponent facebookAccountComponent;

        public event GenericEvent SaveAccountClicked;
        public event GenericEvent SwitchAccountClicked;
        public event GenericEvent FacebookClicked;

        protected override void DialogAwake()
        {
            emailInput.onValidateInput += InputFieldHelper.ValidateUtf32;
            emailInput.onValueChanged.AddListener(UpdateSaveAccountButton);
            passwordInput.onValidateInput += InputFieldHelper.ValidateUtf32;
            passwordInput.onValueChanged.AddListener(UpdateSaveAccountButton);
            UpdateSaveAccountButton();
        }

        private void UpdateSaveAccountButton(string arg0 = null)
        {
            // The same rule as the switch dialog: a plausible email and any password.
            saveAccountButton.interactable = emailInput.text.Length > 5 && passwordInput.text.Length > 0;
        }

        /// <summary>
        /// A saved account shows its email; an unsaved one shows the form to save it.
        /// </summary>
        public void SetAccount(bool saved, string email)
        {
            saveAccountContainer.SetActive(!saved);
            emailText.text = saved ? email : string.Empty;
            warningText.gameObject.SetActive(false);
        }

        public void SetWarning(AccountChangeErrorLocaType error)
        {
            warningText.gameObject.SetActive(true);
            warningText.Index = (int)error;
        }

        public FacebookAccountComponent FacebookAccount
        {
            get { return facebookAccountComponent; }
        }

        public string Email
        {
            get { return emailInput.text; }
        }

        public string Password
        {
            get { return passwordInput.text; }
        }

        public void UI_SaveAccountClicked()
        {
            SaveAccountClicked.Fire();
        }

        public void UI_SwitchAccountClicked()
        {
            SwitchAccountClicked.Fire();
        }

        public void UI_FacebookClicked()
        {
            FacebookClicked.Fire();
        }
    }
}
