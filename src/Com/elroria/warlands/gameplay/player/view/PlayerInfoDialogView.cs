/*
 * Displays a player's header, honor and fear figures and footer buttons, and turns button clicks
 * into plain events for its mediator. SetUp fills the header and stats and sets which tabs can be
 * opened. It also shows or hides the message and faction buttons. The alliance name, alliance
 * content and the invite and trading buttons are set separately through their own members as
 * alliance data arrives.
 */
using com.elroria.warlands.callOuts;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.hud.view.components;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.attributes;
using Elroria.Core.Localization;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.player.view
{
	public class PlayerInfoDialogView : ATabbedDialogScreenView
	{
		[SerializeField, Header("Header")]
		private HUDFactionComponent factionComponent;
		[SerializeField]
		private Text playerNameText;
		[SerializeField]
		private GameObject renamePlayerButtonGO;
		/// <summary>
		/// Public so the mediator can check whether this quest is active before allowing a rename.
		/// </summary>
		[SerializeField]
		public int RenamePlayerQuestId;
		[SerializeField]
		private UILocalizeText playerTitleText;
		[SerializeField]
		private GameObject allianceContent;
		[SerializeField]
		private Text allianceNameText;

		[SerializeField, Header("Player Stats")]
		private HUDLevelComponent playerLevelComponent;

		[SerializeField, Header("Honor")]
		private Text honorLabel;
		[SerializeField]
		private Text honorValue;
		[SerializeField]
		private Text honorRankingLabel;
		[SerializeField]
		private Text honorRankingValue;

		[Header("Fear")]
		[SerializeField]
		private Text fearLabel;
		[SerializeField]
		private Text fearValue;
		[SerializeField]
		private Text fearRankingLabel;
		[SerializeField]
		private Text fearRankingValue;

		[SerializeField, Header("Footer")]
		private Button sendMessageButton;
		[SerializeField]
		private Button allianceInviteButton;
		[SerializeField]
		private Button changeFactionButton;
		[SerializeField]
		private Button allianceTradingButton;
		[SerializeField]
		private TextIdCallOutComponent allianceInviteButtonCallout;
		/// <summary>
		/// Localization keys, not display text; the mediator passes them to Localize.Text when an
		/// invite has been sent.
		/// </summary>
		[SerializeField, LocalizedString] 
		private string inviteSentTitleId;
		[SerializeField, LocalizedString] 
		private string inviteSentDescriptionId;

		public event GenericEvent AllianceInfoClickedEvent;
		public event GenericEvent ChangeNameClickedEvent;
		public event GenericEvent SendMessageClicked;
		public event GenericEvent InviteButtonClicked;
		public event GenericEvent ChangeFactionButtonClicked;
		public event GenericEvent AllianceTradingButtonClicked;

		/// <summary>
		/// Tab 1 can be opened only for the local player's own entity, and tab 0 only when
		/// showCastles is true.
		/// </summary>
		public void SetUp(PlayerEntity playerEntity, int factionIndex, string honorTitle, int honorAmount, int honorRankingAmount, bool canChangeFaction, bool canChangeName, bool showCastles, int fearAmount, int fearRankingAmount)
		{
			InitHeader(playerEntity, factionIndex, honorTitle, canChangeName);
			InitPlayerStats(playerEntity, honorAmount, honorRankingAmount, fearAmount, fearRankingAmount);
			SetTabAccessibility(1, playerEntity.IsOwnEntity);
			SetTabAccessibility(0, showCastles);
			InitFooter(playerEntity, canChangeFaction);
		}

		private void InitHeader(PlayerEntity playerEntity, int factionIndex, string honorTitle, bool canChangeName)
		{
			factionComponent.UpdateFactionImage(factionIndex);
			playerNameText.text = playerEntity.PlayerData.Name;
			// The rename button needs both conditions: the player is the local player, and
			// canChangeName is true.
			renamePlayerButtonGO.SetActive(playerEntity.IsOwnEntity && canChangeName);
			// Fills the "{TITLE}" placeholder of the localized title text; a null title shows "-",
			// otherwise the title key is localized first.
			playerTitleText.Hashtable = new Hashtable()
			{
				{ "{TITLE}", (honorTitle == null ? "-" : Localize.Text(honorTitle)) }
			};
		}

		private void InitPlayerStats(PlayerEntity playerEntity, int honorValue, int honorRankingValue, int fearValue, int fearRankingValue)
		{
			playerLevelComponent.SetPlayer(playerEntity);
			// Each figure is rounded to zero decimals before it is shown.
			this.honorValue.text = Localize.Number(honorValue, 0, LocalizeRoundOption.Round);
			this.honorRankingValue.text = Localize.Number(honorRankingValue, 0, LocalizeRoundOption.Round);
			this.fearValue.text = Localize.Number(fearValue, 0, LocalizeRoundOption.Round);
			this.fearRankingValue.text = Localize.Number(fearRankingValue, 0, LocalizeRoundOption.Round);
		}

		private void InitFooter(PlayerEntity playerEntity, bool canChangeFaction)
		{
			// Players cannot message themselves, so the send button shows only for other players.
			sendMessageButton.gameObject.SetActive(!playerEntity.IsOwnEntity);
			changeFactionButton.gameObject.SetActive(canChangeFaction);
		}

		public void SetAllianceName(string allianceName)
		{
			allianceNameText.text = allianceName;
		}

		public bool AllianceInviteButtonVisibility
		{
			set {allianceInviteButton.gameObject.SetActive(value); }
            // Reads the button's own active flag, so a parent that is hidden does not change the
            // result.
            get { return allianceInviteButton.gameObject.activeSelf; }
		}

        public bool AllianceTradingButtonVisibility
        {
            set { allianceTradingButton.gameObject.SetActive(value); }
            get { return allianceTradingButton.gameObject.activeSelf; }
        }

		public bool AllianceInviteButtonInteractibility
		{
			// Reads the result of IsInteractable, which is set through the interactable flag.
			get { return allianceInviteButton.IsInteractable(); }
            set { allianceInviteButton.interactable = value; }
		}

		public TextIdCallOutComponent AllianceInviteButtonCallout
		{
			get { return allianceInviteButtonCallout; }
		}

		/// <summary>
		/// Write-only; the mediator sets it from whether the shown player's AllianceId differs from
		/// -1.
		/// </summary>
		public bool AllianceContentVisible
		{
			set { allianceContent.gameObject.SetActive(value); }
		}

		public string InviteSentTitleId
		{
			get { return inviteSentTitleId; }
		}

		public string InviteSentDescriptionId
		{
			get { return inviteSentDescriptionId; }
		}

		/// <summary>
		/// The UI_ methods raise their matching event; the mediator subscribes its handlers in
		/// OnDialogOpen.
		/// </summary>
		public void UI_OnAllianceInfoClicked()
		{
			AllianceInfoClickedEvent.Fire();
		}

        public void UI_OnSendMessageClicked()
        {
            SendMessageClicked.Fire();
        }

        public void UI_OnChangeNameClicked()
        {
            ChangeNameClickedEvent.Fire();
        }

        public void UI_OnInviteButtonClicked()
        {
            InviteButtonClicked.Fire();
        }

		public void UI_OnChangeFactionButtonClicked()
		{
			ChangeFactionButtonClicked.Fire();
		}

		public void UI_OnAllianceTradingButtonClicked()
		{
			AllianceTradingButtonClicked.Fire();
		}
	}
}
