/*
 * Setup stores the receiver's castles per kingdom and fills the name and sending time. SetItems
 * rebuilds the resource rows from the template. UpdateKingdomSelection and UpdateTradingProgress
 * refresh their own parts, and both end by recomputing the send buttons from the castles and the
 * transport flag they share. The UI_ methods only raise events and change no state, so sending,
 * choosing a kingdom and arriving now are handled by listeners.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.components.sendDialog;
using com.elroria.warlands.gameplay.kingdoms.components.shared;
using com.elroria.warlands.gameplay.kingdoms.config;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.extensionMethods;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance
{
    /// <summary>
    /// The trading tab: the receiving player, the kingdom the resources go from (and to), one row
    /// per resource that can be sent, and the transport under way with its arrive-now button.
    /// Sending is possible only to a kingdom where the receiver has a castle and while no
    /// transport is under way.
    /// </summary>
    public class AllianceTradingTabView : ATabView
    {
        /// <summary>
        /// True for the premium send button, false for the normal one.
        /// </summary>
        public event GenericEvent<bool> SendButtonClickedEvent;
        public event GenericEvent SelectKingdomEvent;
        public event GenericEvent ArriveNowButtonClickedEvent;

        [SerializeField] private Text receiverNameText;
        [SerializeField] private Text sendingTimeText;
        [SerializeField] private KingdomInfoComponent kingdomInfo;
        [SerializeField] private KingdomsConfiguration kingdomsConfiguration;
        [SerializeField] private UIItemList itemList;
        [SerializeField] private AllianceSendListItemComponent itemTemplate;
        [SerializeField] private Button sendButton;
        [SerializeField] private Button premiumSendButton;
        [SerializeField] private GameObject progressGO;
        [SerializeField] private Text progressTimeText;

        private readonly List<AllianceSendListItemComponent> itemComponents = new List<AllianceSendListItemComponent>();
        /// <summary>
        /// Never null after Setup, which swaps a null map for an empty one; a kingdom absent from
        /// it disables sending.
        /// </summary>
        private Dictionary<KingdomType, CastleVO> receiverCastles = new Dictionary<KingdomType, CastleVO>();
        /// <summary>
        /// Set only by UpdateTradingProgress, and false until its first call.
        /// </summary>
        private bool transportUnderWay;

        public KingdomType CurrentKingdom { get; set; }

        public IEnumerable<AllianceSendListItemComponent> ItemComponents
        {
            get { return itemComponents; }
        }

        public void Setup(PlayerEntity sender, KingdomType kingdomType, PlayerEntity receiver, Dictionary<KingdomType, CastleVO> castlesOfReceiver, float sendingTime)
        {
            // Setup leaves the buttons and kingdom info untouched; UpdateKingdomSelection
            // refreshes them.
            CurrentKingdom = kingdomType;
            receiverCastles = castlesOfReceiver ?? new Dictionary<KingdomType, CastleVO>();
            receiverNameText.text = receiver != null && receiver.PlayerData != null ? receiver.PlayerData.Name : string.Empty;
            sendingTimeText.text = Localize.Duration(sendingTime, LocalizeDurationOptions.Short);
        }

        public void UpdateKingdomSelection()
        {
            // The kingdom's numeric value indexes the configured list, so that list must be
            // ordered by KingdomType.
            kingdomInfo.Init(CurrentKingdom, kingdomsConfiguration.Kingdoms[(int)CurrentKingdom].KingdomTitleTextId);
            UpdateSendButtons();
        }

        public void SetItems(List<AllianceResourceTransferItemVO> items)
        {
            // Old rows are removed first, so repeated calls do not stack duplicate rows.
            itemList.gameObject.DestroyAllChildren();
            itemComponents.Clear();
            foreach (AllianceResourceTransferItemVO item in items)
            {
                var component = Instantiate(itemTemplate.gameObject).GetComponent<AllianceSendListItemComponent>();
                // Each copy is activated, so an inactive template still yields visible rows.
                component.gameObject.SetActive(true);
                component.ItemVO = item;
                itemComponents.Add(component);
                itemList.AddElement(component.transform.rectTransform());
            }
            // Positions are laid out once, after all rows are added.
            itemList.RepositionNow();
        }

        /// <summary>
        /// Null when no transport is under way in the kingdom.
        /// </summary>
        public void UpdateTradingProgress(ProgressTrackingVO progress)
        {
            // Example: a progress with 90 seconds left shows the progress object with a short
            // duration and disables both send buttons. Null hides it and enables the buttons again
            // if the receiver has a castle in CurrentKingdom.
            transportUnderWay = progress != null;
            progressGO.SetActive(transportUnderWay);
            if (transportUnderWay)
            {
                progressTimeText.text = Localize.Duration(progress.RemainingSeconds, LocalizeDurationOptions.Short);
            }
            UpdateSendButtons();
        }

        public void UI_OnSend()
        {
            SendButtonClickedEvent.Fire(false);
        }

        public void UI_OnPremiumSend()
        {
            SendButtonClickedEvent.Fire(true);
        }

        public void UI_OnSelectKingdom()
        {
            SelectKingdomEvent.Fire();
        }

        public void UI_OnArriveNow()
        {
            ArriveNowButtonClickedEvent.Fire();
        }

        private void UpdateSendButtons()
        {
            // Normal and premium sending share this one rule.
            bool canSend = receiverCastles.ContainsKey(CurrentKingdom) && !transportUnderWay;
            sendButton.interactable = canSend;
            premiumSendButton.interactable = canSend;
        }
    }
}
