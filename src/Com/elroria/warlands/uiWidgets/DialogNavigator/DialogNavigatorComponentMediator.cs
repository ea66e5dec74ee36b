/*
 * Connects the dialog navigator view to the game's signals in both directions. View events become
 * signals: a long press on the back button closes the dialog history, the gem button opens the
 * shop, and the kingdom button opens the kingdom chooser. Inventory updates and kingdom switches
 * flow back into the view as the gem label and the kingdom icon. OnRegister subscribes and fills
 * the gem label once, and OnRemove undoes each of those subscriptions.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.model.vo.stats;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.kingdoms;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.tracking.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.DialogNavigator;
using strange.extensions.mediation.impl;
using UnityEngine;
using Elroria.Core.Localization;


namespace com.elroria.warlands.uiWidgets.DialogNavigator
{
    public class DialogNavigatorComponentMediator : Mediator
    {
        /// <summary>
        /// The injected view is both the source of the button events and the only display this
        /// mediator writes to.
        /// </summary>
        [Inject] public DialogNavigatorComponentView View{private get; set;}
        [Inject] public CloseHistoryDialogsSignal CloseHistoryDialogsSignal { private get; set; }
		
		[Inject] public IGameEntityModelReader GameEntityModelReader{private get;set;}
		[Inject] public InventoryUpdatedSignal InventoryUpdatedSignal{private get;set;}
		[Inject] public OpenShopDialogSignal OpenShopDialogSignal { private get; set; }
        [Inject] public OpenDialogSignal OpenDialogSignal { private get; set; }
        [Inject] public SwitchToKingdomSignal KingdomSwitchedSignal{ private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			View.CloseButtonLongPressed += CloseButtonLongPressed;
			View.GemButtonClicked += OnPaymentGemClicked;
			
            View.KingdomButtonClicked += OnKingdomButtonClicked;

			// Filling the label here means the current gem count shows even before any inventory
			// change arrives.
			UpdateInventory((int)SoftStatIds.GemsLocal_id101100000);
			
			// Each listener added here is removed again in OnRemove, so the signals stop calling
			// into this mediator once it is removed.
			InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
            KingdomSwitchedSignal.AddListener(OnKingdomSwitched);
        }

		public override void OnRemove()
		{
			base.OnRemove();
			View.CloseButtonLongPressed -= CloseButtonLongPressed;
			View.GemButtonClicked -= OnPaymentGemClicked;
			
			View.KingdomButtonClicked -= OnKingdomButtonClicked;
			
			InventoryUpdatedSignal.RemoveListener(OnInventoryUpdated);
            KingdomSwitchedSignal.RemoveListener(OnKingdomSwitched);
        }

		protected void CloseButtonLongPressed()
		{
            CloseHistoryDialogsSignal.Dispatch();
        }
		
		/// <summary>
		/// Only the stat id is used; previousValue and gameEntity are ignored, and the new value is
		/// read again from the model.
		/// </summary>
		private void OnInventoryUpdated(int xmlId, double previousValue, AGameEntity gameEntity)
        {
            UpdateInventory(xmlId);
		}
		
		/// <summary>
		/// Any id other than the gems stat leaves the label untouched. The shown value comes from
		/// the own player's current gems, not from the signal, and Localize.Number is asked for
		/// zero decimals with rounding.
		/// </summary>
		private void UpdateInventory(int xmlId)
        {
            if (xmlId == (int)SoftStatIds.GemsLocal_id101100000)
		        View.HardCurrencyLabel = Localize.Number(GameEntityModelReader.OwnPlayer.GetCurrentGems(), 0, LocalizeRoundOption.Round);
        }

        private void OnPaymentGemClicked()
        {
            OpenShopDialogSignal.Dispatch(PaymentShopClickSource.UserStatePanel);
        }

        /// <summary>
        /// Screen name for the kingdom chooser; it is paired with the "Default" variant when the
        /// dialog is opened.
        /// </summary>
        private const string KINGDOMCHOOSEDIALOG = "KingdomChooseDialog";
        
		
		/// <summary>
		/// The chooser leaves out Limbo, lists only unlocked kingdoms and is forced to the
		/// foreground over other dialogs.
		/// </summary>
		private void OnKingdomButtonClicked()
        {
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(KINGDOMCHOOSEDIALOG, "Default"), 
				              new KingdomChooseWindowPropertiesVO() { EntryToIgnore = new List<KingdomType>{ KingdomType.Limbo }, KingdomChooseDialogType = KingdomChooseDialogType.OnlyUnlocked }), DialogPriority.ForceForeground);
		}

        /// <summary>
        /// The view changes the icon only while its kingdom button is shown, so a switch with the
        /// button hidden has no visible effect.
        /// </summary>
        private void OnKingdomSwitched(KingdomType kingdomType)
        {
            View.UpdateKingdomIcon(kingdomType);
        }
    }
}
