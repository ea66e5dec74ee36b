/*
 * Collects an email, a password and a target server for an account switch, and shows why a switch
 * failed. The switch button is enabled only while both inputs pass a minimum length check, which
 * is updated on every edit. The server dropdown is filled from a list whose indexes match the
 * dropdown items, and each selection stores the matching server in CurrentSelectedServer. Server
 * error codes are turned into known warning texts, with a fallback text ID built from the raw
 * code.
 */
using System.Collections.Generic;
using Elroria.Core.Localization;
using com.elroria.warlands.account.enums;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.attributes;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.account.view.dialog
{
    public class AccountSwitchDialogView : ADialogScreenView
    {
        [SerializeField]
        private InputField emailInput;

        [SerializeField]
        private InputField passwordInput;

        [SerializeField]
        private UILocalizeText warningText;

        [SerializeField]
        private Button switchAccountButton;

        [SerializeField]
        private UIDropdown serverListDropdown;

        [SerializeField, LocalizedString]
        private string titleForForcedSwitch;

        [SerializeField]
        private GameObject cancelButton;

        [SerializeField]
        private GameObject panicFooterContainer;

        [SerializeField]
        private UILocalizeText titleText;

        /// <summary>
        /// Kept so that a dropdown index can be turned back into a server; it is the same list
        /// object the mediator passed in.
        /// </summary>
        private List<ServerInstanceVO> serverList;
        public event GenericEvent SwitchClickedSignal;
        public event GenericEvent EraseAccountClicked;
        /// <summary>
        /// Set only through dropdown selection events; nothing here sets it from SetServers.
        /// </summary>
        public ServerInstanceVO CurrentSelectedServer { get; set; }

        protected override void DialogAwake()
        {
            emailInput.onValidateInput += InputFieldHelper.ValidateUtf32;
            emailInput.onValueChanged.AddListener(UpdateCreateAccountButton);
            passwordInput.onValidateInput += InputFieldHelper.ValidateUtf32;
            passwordInput.onValueChanged.AddListener(UpdateCreateAccountButton);
            UpdateCreateAccountButton();
            serverListDropdown.ItemSelected += OnDropdownChange;
        }

        private void UpdateCreateAccountButton(string arg0 = null)
        {
            switchAccountButton.interactable = emailInput.text.Length > 5 && passwordInput.text.Length > 0;
        }

        public void SetServers(List<ServerInstanceVO> serverList, ServerInstanceVO currentInstanceVO)
        {
            this.serverList = serverList;
            // Defaults to the first item when the current server is not in the list; if it appears
            // more than once, the last match wins because the loop keeps going.
            int idx = 0;
            for (int i = 0; i < serverList.Count; i++)
            {
                ServerInstanceVO vo = serverList[i];
                if (vo == currentInstanceVO)
                {
                    idx = i;
                }

                UIDropdownLocalizedContent dropdownContent =
                    new UIDropdownLocalizedContent
                    {
                        Entry = vo.InstanceLocaId
                    };
                // Items are appended to whatever the dropdown already holds; the selected index
                // below assumes the dropdown started empty.
                serverListDropdown.Items.Add(dropdownContent);
            }

            serverListDropdown.SelectedItem = idx;
        }

        public void SetDialogToForcedSwitch()
        {
            // The forced layout removes the way out of the dialog and shows the footer container
            // with the erase option, then swaps in the forced switch title.
            cancelButton.SetActive(false);
            panicFooterContainer.SetActive(true);
            titleText.SetLocalizedText(Localize.Text(titleForForcedSwitch));
        }

        private void OnDropdownChange(int t)
        {
            // Assumes that t is a valid index into serverList, which holds when the dropdown items
            // came from SetServers.
            CurrentSelectedServer = serverList[t];
        }

        public void SetWarning(AccountSwitchErrorLocaType error)
        {
            warningText.gameObject.SetActive(true);
            // The enum value is used directly as the index of the text to show, so the enum's
            // order must match the warning texts' order.
            warningText.Index = (int)error;
        }

        public void SetWarning(uint errorType)
        {
            AccountSwitchErrorLocaType? locaError = ToLocaErrorType(errorType);
            if (locaError != null)
            {
                SetWarning((AccountSwitchErrorLocaType)locaError);
            }
            else
            {
                // Fallback path activates the warning object, like the enum overload.
                warningText.gameObject.SetActive(true);
                warningText.SetLocalizedText(ErrorHelper.ConvertConstantToTextId(errorType.ToString()));
            }
        }

        private AccountSwitchErrorLocaType? ToLocaErrorType(uint statusCode)
        {
            // Only the listed codes map to a known warning; two codes share InvalidPassword, and
            // any other code returns null, which sends SetWarning to its fallback.
            switch (statusCode)
            {
                case 10010:
                    return AccountSwitchErrorLocaType.NonexistingAccount;
                case 10018:
                    return AccountSwitchErrorLocaType.InvalidEmail;
                case 10011:
                case 10029:
                    return AccountSwitchErrorLocaType.InvalidPassword;
            }
            return null;
        }

        public string Email
        {
            get { return emailInput.text; }
        }

        public string Password
        {
            get { return passwordInput.text; }
        }

        // Call from HUD
        public void UI_SwitchAccountClicked()
        {
            SwitchClickedSignal.Fire();
        }

        // Call from HUD
        public void UI_EraseAccount()
        {
            EraseAccountClicked.Fire();
        }
    }
}
