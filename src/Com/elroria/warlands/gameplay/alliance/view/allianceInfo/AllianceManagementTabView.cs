/*
 * View of the management tab. It shows the alliance name, description and open/closed state, and
 * lets the player's rank decide which controls are usable. It raises events for the mediator when
 * the player edits text, switches state, leaves or writes mass mail. Typed characters pass through
 * a UTF-32 validator, and one saved text can be put back into a field.
 */
using com.elroria.warlands.gameplay.alliance.vo;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using com.elroria.warlands.callOuts;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceManagementTabView : AAllianceTabView
    {
        [Header("Name")]
        [SerializeField]
        private InputField nameInputField;
        [SerializeField]
        private Button editNameButton;

        [Header("Description")]
        [SerializeField]
        private InputField descriptionInputField;
        [SerializeField]
        private Button editDescriptionButton;

        [Header("Status")]
        [SerializeField]
        private Toggle openAllianceToggle;
        [SerializeField]
        private Toggle closedAllianceToggle;

        [Header("Options")]
        [SerializeField]
        private GameObject optionsContainer;

        [Header("Buttons")]
        [SerializeField]
        private Button massMailButton;

        public event GenericEvent ToggleAllianceStateEvent;

        public event GenericEvent<string> ChangeAllianceNameEvent;

        public event GenericEvent<string> ChangeAllianceDescriptionEvent;
        
        public event GenericEvent LeaveAllianceEvent;

        public event GenericEvent WriteMassMailEvent;

        /// <summary>
        /// Shared by both input fields. UI_SaveInputedText and UI_ReloadInputText store and restore
        /// a single value, so a save from one field replaces any earlier save.
        /// </summary>
        private string EditedText { get; set; }

        /// <summary>
        /// Hooks each field's onValidateInput once, at Awake, before any text can be typed.
        /// </summary>
        protected void Awake()
        {
            nameInputField.onValidateInput += InputFieldHelper.ValidateUtf32;
            descriptionInputField.onValidateInput += InputFieldHelper.ValidateUtf32;
        }

        public void SetContent(AllianceVO alliance)
        {
            nameInputField.text = alliance.Name;
            descriptionInputField.text = alliance.Description;
        }

        /// <summary>
        /// Only LEADER gets editable fields, visible edit buttons, usable state toggles and the
        /// options container. For every other rank, only the EventTriggers are disabled and the
        /// edit buttons hidden; interactable flags, toggles and the options container keep whatever
        /// state they already had. The mass-mail button is shown for every rank.
        /// </summary>
        public void SetMemberRoleContent(AllianceVO alliance, DataAllianceRankNetwork.DataAllianceRankType ownPlayerRank)
        {
            switch (ownPlayerRank)
            {
                case DataAllianceRankNetwork.DataAllianceRankType.LEADER:
                    nameInputField.interactable = true;
                    nameInputField.GetComponent<EventTrigger>().enabled = true;
                    editNameButton.gameObject.SetActive(true);
                    editNameButton.interactable = true;

                    descriptionInputField.interactable = true;
                    descriptionInputField.GetComponent<EventTrigger>().enabled = true;
                    editDescriptionButton.gameObject.SetActive(true);
                    editDescriptionButton.interactable = true;

                    // isOn is set before the toggles are made interactable, and the UI_ state
                    // handlers below ignore a toggle that is not interactable.
                    closedAllianceToggle.isOn = !alliance.IsOpen;
                    openAllianceToggle.isOn = alliance.IsOpen;
                    closedAllianceToggle.interactable = true;
                    openAllianceToggle.interactable = true;

                    closedAllianceToggle.gameObject.GetComponent<TextIdCallOutComponent>().Interactable = false;
                    openAllianceToggle.gameObject.GetComponent<TextIdCallOutComponent>().Interactable = false;

                    optionsContainer.SetActive(true);
                    break;
                default:
                    nameInputField.GetComponent<EventTrigger>().enabled = false;
                    editNameButton.gameObject.SetActive(false);

                    descriptionInputField.GetComponent<EventTrigger>().enabled = false;
                    editDescriptionButton.gameObject.SetActive(false);

                    break;
            }
            massMailButton.gameObject.SetActive(true);
        }

        public void UI_SaveInputedText(InputField inputField)
        {
            EditedText = inputField.text;
        }

        /// <summary>
        /// Puts back the text last stored by UI_SaveInputedText.
        /// </summary>
        public void UI_ReloadInputText(InputField inputField)
        {
            inputField.text = EditedText;
        }

        public void UI_OnChangeAllianceName()
        {
            ChangeAllianceNameEvent.Fire(nameInputField.text);
        }

        public void UI_OnChangeAllianceDescription()
        {
            ChangeAllianceDescriptionEvent.Fire(descriptionInputField.text);
        }

        public void UI_OnOpenAllianceForJoining()
        {
            // Fires only when the open toggle exists, is interactable and is now on, so switching
            // it off is ignored. Both state handlers raise the same event, which the mediator
            // sends as one state-change request.
            if (openAllianceToggle != null && openAllianceToggle.interactable && openAllianceToggle.isOn)
                ToggleAllianceStateEvent.Fire();
        }

        public void UI_OnCloseAllianceForJoining()
        {
            if (closedAllianceToggle != null && closedAllianceToggle.interactable && closedAllianceToggle.isOn)
                ToggleAllianceStateEvent.Fire();
        }

        public void UI_OnLeaveAlliance()
        {
            LeaveAllianceEvent.Fire();
        }

        public void UI_OnWriteMassMail()
        {
            WriteMassMailEvent.Fire();
        }
    }
}
