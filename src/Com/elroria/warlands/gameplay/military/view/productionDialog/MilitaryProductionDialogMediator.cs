/*
 * Drives the military production dialog, in which units of the dialog's kingdom are recruited,
 * upgraded and healed. OnOpen subscribes to game signals and view events, and OnClose removes
 * those same subscriptions and then cleans up the recruiting queue component.
 * OnDialogPropertiesUpdate rebuilds the tabs, the queues and the hospital indicator from
 * CurrentProperties and MilitaryProductionModel, then dispatches UpdateAllMilitaryItemsSignal; the
 * item lists are filled later by the *VOsCreated handlers. View clicks are turned into signals
 * that carry CurrentProperties.KingdomType, and most incoming update signals are checked against
 * that kingdom or the model's current tab before the view is touched. CurrentProperties.ItemXmlId
 * acts as a one-shot focus target: it is cleared to -1 after its first use.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.commons.helper;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.restriction;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.military.view.productionDialog
{
	/// <summary>
	/// View, CurrentProperties and OpenDialogSignal are not declared in this class, so they are
	/// inherited from ADialogMediator, typed by the two generic arguments.
	/// </summary>
	public class MilitaryProductionDialogMediator : ADialogMediator<MilitaryProductionDialogView, MilitaryProductionDialogPropertiesVO>
	{
		/// <summary>
		/// Every dependency is injected through a public setter with a private getter, so the
		/// injector can assign it but only this mediator reads it.
		/// </summary>
		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject]
		public HandleMilitaryItemListElementClickSignal HandleMilitaryItemListElementClickSignal { private get; set; }

		[Inject]
		public MilitaryRecruitingItemVOsCreatedSignal MilitaryRecruitingItemVOsCreatedSignal { private get; set; }
		[Inject]
		public UpgradeMilitaryItemVOsCreatedSignal UpgradeMilitaryItemVOsCreatedSignal { private get; set; }
		[Inject]
		public HospitalItemVOsCreatedSignal HospitalItemVOsCreatedSignal { private get; set; }
		[Inject]
		public MilitaryRecruitingQueueUpdatedSignal MilitaryRecruitingQueueUpdatedSignal { private get; set; }
		[Inject]
		public MilitaryUpgradeItemUpdatedSignal MilitaryUpgradeItemUpdatedSignal { private get; set; }
		[Inject]
		public MilitaryItemAmountUpdatedSignal MilitaryItemAmountUpdatedSignal { private get; set; }
		[Inject]
		public TutorialIndicatorArrowSignal TutorialIndicatorArrowSignal { private get; set; }
		[Inject]
		public TutorialIndicatorArrowOffSignal TutorialIndicatorArrowOffSignal { private get; set; }
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }
		[Inject]
		public SwitchToKingdomSignal KingdomSwitchedSignal { private get; set; }

		[Inject]
		public UpdateAllMilitaryItemsSignal UpdateAllMilitaryItemsSignal { private get; set; }

		[Inject]
		public RestrictionChangedSignal RestrictionChangedSignal { private get; set; }

		[Inject]
		public FilterMilitaryItemsSignal FilterMilitaryItemsSignal { private get; set; }

		[Inject]
		public RegimentTextIdProvider RegimentTextIdProvider { private get; set; }

		[Inject]
		public MilitaryItemNavigatorModel MilitaryItemNavigatorModel { private get; set; }

		[Inject]
		public HandleQueuedMilitarySlotClickSignal HandleQueuedMilitarySlotClickSignal { private get; set; }
		[Inject]
		public CancelMilitaryRecruitingSignal CancelMilitaryRecruitingSignal { private get; set; }
		[Inject]
		public MilitaryRecruitingProgressBarUpdatedSignal MilitaryRecruitingProgressBarUpdatedSignal { private get; set; }
		[Inject]
		public DoubleMilitaryRecruitingItemSignal DoubleMilitaryRecruitingItemSignal { private get; set; }
		[Inject]
		public MilitaryUpgradeQueueUpdatedSignal MilitaryUpgradeQueueUpdatedSignal { private get; set; }
		[Inject]
		public UpgradeMilitaryItemSignal UpgradeMilitaryItemSignal { private get; set; }
		[Inject]
		public ShowDoubleAnimationSignal ShowDoubleAnimationSignal { private get; set; }
		[Inject]
		public SkipAllRecruitingSignal SkipAllRecruitingSignal { private get; set; }
		[Inject]
		public TrashRecruitingItemSignal TrashRecruitingItemSignal { private get; set; }
		[Inject]
		public SkipRecruitingSignal SkipRecruitingSignal { private get; set; }
		[Inject]
		public UpdateHospitalCapacityIndicatorSignal UpdateHospitalCapacityIndicatorSignal { private get; set; }
		[Inject]
		public RemoveMilitaryItemSignal RemoveMilitaryItemSignal { private get; set; }
		[Inject]
		public RemoveAllMilitaryItemsSignal RemoveAllMilitaryItemsSignal { private get; set; }

		[Inject]
		public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public SetHospitalIndicatorCapacitySignal SetHospitalIndicatorCapacitySignal { private get; set; }

		[Inject]
		public WoundedUnitsAmountProvider WoundedUnitsAmountProvider { private get; set; }

		[Inject]
		public UpdateHealAllButtonSignal UpdateHealAllButtonSignal { private get; set; }

		[Inject]
		public DialogTabChangedSignal DialogTabChangedSignal { private get; set; }

		/// <summary>
		/// Each subscription made here has a matching removal in OnClose; a subscription without
		/// one would keep calling this mediator's view after the dialog has closed.
		/// </summary>
		protected override void OnOpen()
		{
			AddListeners();
			AddEvents();
		}

		protected override void OnClose()
		{
			RemoveListeners();
			RemoveEvents();
			// The queue component is cleaned up only after both kinds of subscriptions are
			// removed, so no handler can refill it afterwards.
			View.RecruitingItemQueueComponent.Cleanup();
		}

		protected override void OnDialogPropertiesUpdate()
		{
			// Battle preparation mode for this kingdom shifts the view down before anything else
			// is laid out.
			if (MilitaryProductionModel.GetMilitaryDialogMode(CurrentProperties.KingdomType) == MilitaryDialogMode.BattlePreperation)
				View.AddVerticalOffset();

			// The kingdom icon shows only when the properties ask for a switcher and the own
			// player has more than one kingdom.
			View.ShowKingdomIcon = CurrentProperties.HasKingdomSwitcher && GameEntityModelReader.OwnPlayer.HasMoreKingdoms;
			View.UpdateKingdomIcon(CurrentProperties.KingdomType);
			View.SetTitleText((int)CurrentProperties.MilitaryProductionTitle);

			// We are copying those fields to have a smaller variable name, so the code is better readable. Feel free to delete these local variable.
			var kingdomType = CurrentProperties.KingdomType;
			// The tab pair is read from the model rather than from CurrentProperties, so the
			// dialog opens on the model's current military and production type.
			var militaryType = MilitaryProductionModel.GetCurrentMilitaryType();
			var militaryProductionType = MilitaryProductionModel.GetCurrentMilitaryProductionType();

			// The preselected ID is handed to the model before any of the queue or list updates
			// below read from it.
			MilitaryProductionModel.SetHeroId(kingdomType, CurrentProperties.PreselectedID);

			// Tab buttons
			View.MilitaryTabButtonsComponent.SetButtonsInteraction(militaryType, militaryProductionType);
			// Tab visibility depends on the dialog mode; the restriction pass that follows can
			// hide further tabs on top of that.
			View.MilitaryTabButtonsComponent.UpdateButtonsVisibility(MilitaryProductionModel.GetMilitaryDialogMode(kingdomType));
			// Restrictions here are checked for GameEntityModelReader.CurrentKingdomType, whereas
			// later restriction changes use CurrentProperties.KingdomType.
			UpdateTabButtonRestrictions(GameEntityModelReader.CurrentKingdomType);
			// Sets the navigator label before the lists arrive; the VOsCreated handlers set it
			// again.
			UpdateItemNavigatorText();

			// Update Recruiting item and queue
			View.RecruitingItemQueueComponent.Visible = false;
			// The queue was hidden first, so on the Upgrade tab it stays hidden, because
			// UpdateRecruitingQueueSlots only updates it for Recruiting or Healing.
			UpdateRecruitingQueueSlots(kingdomType, militaryProductionType, militaryType);
			// Loads the selected slot's remaining amount and progress reader so the bar starts
			// from the current state.
			UpdateRecruitingQueueProgressBar(kingdomType, militaryProductionType, militaryType);

			// Update Upgrade item and queue
			View.UpgradeItemQueueComponent.SetVisibility(false);
			// The upgrade queue starts hidden, and this call only updates its progress when the
			// Upgrade tab is active and a matching upgrade exists.
			UpdateUpgradeItemQueueComponentProgress(militaryType);

			// Update view with new Item information
			UpdateAllMilitaryItemsSignal.Dispatch(kingdomType, militaryType, militaryProductionType);

			// Update Hospital
			UpdateWoundedUnitsIndicator();
		}

		/// <summary>
		/// Counts every wounded unit of the dialog's kingdom, not only those on the current tab.
		/// </summary>
		private void UpdateWoundedUnitsIndicator()
		{
			var amount = WoundedUnitsAmountProvider.GetAmountOfAllWoundedUnits(CurrentProperties.KingdomType);
			View.UpdateWoundedUnitsIndicator(amount);
		}

		/// <summary>
		/// The listeners are added in the same order that RemoveListeners removes them, one to one,
		/// so the two lists are easy to compare when a signal is added.
		/// </summary>
		private void AddListeners()
		{
			MilitaryRecruitingItemVOsCreatedSignal.AddListener(HandleMilitaryRecruitingItemVOsCreatedSignal);
			UpgradeMilitaryItemVOsCreatedSignal.AddListener(HandleUpgradeMilitaryItemVOsCreatedSignal);
			HospitalItemVOsCreatedSignal.AddListener(HandleHospitalItemVOsCreatedSignal);
			MilitaryUpgradeItemUpdatedSignal.AddListener(HandleUpdateUpgradeViewItemSignal);
			RestrictionChangedSignal.AddListener(OnRestrictionChangedSignal);
			MilitaryRecruitingQueueUpdatedSignal.AddListener(HandleUpdateRecruitingQueueViewSignal);
			KingdomSwitchedSignal.AddListener(OnKingdomSwitched);
			MilitaryItemAmountUpdatedSignal.AddListener(HandleMilitaryItemUpdatedSignal);
			MilitaryRecruitingProgressBarUpdatedSignal.AddListener(HandleUpdateProductionProgressBarViewSignal);
			MilitaryUpgradeQueueUpdatedSignal.AddListener(HandleUpdateUpgradeProgressSignal);
			ShowDoubleAnimationSignal.AddListener(HandleShowDoubleAnimationSignal);
			UpdateHospitalCapacityIndicatorSignal.AddListener(HandleUpdateHospitalCapacityIndicatorSignal);
			RemoveMilitaryItemSignal.AddListener(HandleRemoveMilitaryItemSignal);
			RemoveAllMilitaryItemsSignal.AddListener(HandleRemoveAllMilitaryItemsSignal);
			InventoryUpdatedSignal.AddListener(HandleInventoryUpdatedSignal);
			UpdateHealAllButtonSignal.AddListener(HandleUpdateHeallAllButtonSignal);
		}

		/// <summary>
		/// Both numbers are passed straight to the hospital progress bar, capacity first and
		/// current amount second.
		/// </summary>
		private void HandleUpdateHospitalCapacityIndicatorSignal(int hospitalCapacity, int hospitalAmount)
		{
			View.HospitalTopBarComponent.UpdateProgressBar(hospitalCapacity, hospitalAmount);
		}

		private void RemoveListeners()
		{
			MilitaryRecruitingItemVOsCreatedSignal.RemoveListener(HandleMilitaryRecruitingItemVOsCreatedSignal);
			UpgradeMilitaryItemVOsCreatedSignal.RemoveListener(HandleUpgradeMilitaryItemVOsCreatedSignal);
			HospitalItemVOsCreatedSignal.RemoveListener(HandleHospitalItemVOsCreatedSignal);
			MilitaryUpgradeItemUpdatedSignal.RemoveListener(HandleUpdateUpgradeViewItemSignal);
			RestrictionChangedSignal.RemoveListener(OnRestrictionChangedSignal);
			MilitaryRecruitingQueueUpdatedSignal.RemoveListener(HandleUpdateRecruitingQueueViewSignal);
			KingdomSwitchedSignal.RemoveListener(OnKingdomSwitched);
			MilitaryItemAmountUpdatedSignal.RemoveListener(HandleMilitaryItemUpdatedSignal);
			MilitaryRecruitingProgressBarUpdatedSignal.RemoveListener(HandleUpdateProductionProgressBarViewSignal);
			MilitaryUpgradeQueueUpdatedSignal.RemoveListener(HandleUpdateUpgradeProgressSignal);
			ShowDoubleAnimationSignal.RemoveListener(HandleShowDoubleAnimationSignal);
			UpdateHospitalCapacityIndicatorSignal.RemoveListener(HandleUpdateHospitalCapacityIndicatorSignal);
			RemoveMilitaryItemSignal.RemoveListener(HandleRemoveMilitaryItemSignal);
			RemoveAllMilitaryItemsSignal.RemoveListener(HandleRemoveAllMilitaryItemsSignal);
			InventoryUpdatedSignal.RemoveListener(HandleInventoryUpdatedSignal);
			UpdateHealAllButtonSignal.RemoveListener(HandleUpdateHeallAllButtonSignal);
		}

		/// <summary>
		/// Only wounded soldier items matter here: the `as` cast yields null for any other item
		/// type, and the inventory change is then ignored.
		/// </summary>
		private void HandleInventoryUpdatedSignal(int xmlId, double previousValue, AGameEntity entity)
		{
			var itemVo = BalancingXmlModel.GetItemVO(xmlId) as WoundedSoldierItemXmlNodeVo;
			if (itemVo != null)
			{
				// Recomputes hospital capacity for the reader's current kingdom, then rebuilds the
				// lists for the model's current tab so the healing entries match the new
				// inventory.
				SetHospitalIndicatorCapacitySignal.Dispatch(GameEntityModelReader.CurrentKingdomType);
				UpdateAllMilitaryItemsSignal.Dispatch(CurrentProperties.KingdomType, MilitaryProductionModel.CurrentMilitaryType, MilitaryProductionModel.CurrentMilitaryProductionType);
			}
		}

		/// <summary>
		/// The animation slot is always looked up on the Recruiting queue, whatever production type
		/// the dialog is showing.
		/// </summary>
		private void HandleShowDoubleAnimationSignal(KingdomType kingdomType, MilitaryType militaryType)
		{
			var slotId = MilitaryProductionModel.GetSelectedRecruitingItemSlotId(kingdomType, MilitaryProductionType.Recruiting, militaryType);
			View.ShowDoubleAnimation(slotId);
		}

		/// <summary>
		/// These are C# events on the view; RemoveEvents detaches the same method groups, and since
		/// delegates to the same method on the same instance are equal, -= removes each one.
		/// </summary>
		private void AddEvents()
		{
			View.ItemFocused += OnItemFocused;
			View.ItemClickEvent += OnItemClickEvent;
			View.ItemInfoClickEvent += OnItemInfoClickEvent;
			View.MilitaryTabButtonsComponent.TabButtonClickHandler += OnMilitaryTabButtonClick;
			View.itemNavigatorComponent.FilterButtonClickEvent += OnFilterButtonClickEvent;
			View.RecruitingItemQueueComponent.QueueItemClickEvent += OnQueueItemClicked;
			View.RecruitingItemQueueComponent.DeleteQueueItemClickEvent += OnDeleteQueueItemClicked;
			View.RecruitingItemQueueComponent.DoubleOutputButtonClickEvent += OnDoubleOutputButtonClicked;
			View.RecruitingItemQueueComponent.SkipRecruitingButtonClickEvent += OnSkipRecruitingButtonClickEvent;
			View.HospitalTopBarComponent.HealAllButtonClickEvent += OnHealAllButtonClickEvent;
			View.DeleteHospitalItemClickedEvent += OnDeleteHospitalItemClickedEvent;
			View.UpgradeItemQueueComponent.SkipUpgradeButtonClickEvent += OnSkipUpgradeButtonClicked;
		}

		private void RemoveEvents()
		{
			View.ItemFocused -= OnItemFocused;
			View.ItemClickEvent -= OnItemClickEvent;
			View.ItemInfoClickEvent -= OnItemInfoClickEvent;
			View.MilitaryTabButtonsComponent.TabButtonClickHandler -= OnMilitaryTabButtonClick;
			View.itemNavigatorComponent.FilterButtonClickEvent -= OnFilterButtonClickEvent;
			View.RecruitingItemQueueComponent.QueueItemClickEvent -= OnQueueItemClicked;
			View.RecruitingItemQueueComponent.DeleteQueueItemClickEvent -= OnDeleteQueueItemClicked;
			View.RecruitingItemQueueComponent.DoubleOutputButtonClickEvent -= OnDoubleOutputButtonClicked;
			View.RecruitingItemQueueComponent.SkipRecruitingButtonClickEvent -= OnSkipRecruitingButtonClickEvent;
			View.HospitalTopBarComponent.HealAllButtonClickEvent -= OnHealAllButtonClickEvent;
			View.DeleteHospitalItemClickedEvent -= OnDeleteHospitalItemClickedEvent;
			View.UpgradeItemQueueComponent.SkipUpgradeButtonClickEvent -= OnSkipUpgradeButtonClicked;
		}

		/// <summary>
		/// This and the following click handlers only forward to signals, adding the dialog's
		/// kingdom; the state change happens in the signal's receivers.
		/// </summary>
		private void OnSkipRecruitingButtonClickEvent(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			SkipRecruitingSignal.Dispatch(CurrentProperties.KingdomType, militaryProductionType, militaryType);
		}

		/// <summary>
		/// Deleting a hospital entry goes through the recruiting trash signal, using the model's
		/// current military type and the unit id from the view.
		/// </summary>
		private void OnDeleteHospitalItemClickedEvent(int unitId)
		{
			TrashRecruitingItemSignal.Dispatch(CurrentProperties.KingdomType, MilitaryProductionModel.CurrentMilitaryType, unitId);
		}

		/// <summary>
		/// Heal all is sent as a skip-all on the model's current production and military type, so
		/// it acts on whichever queue the current tab shows.
		/// </summary>
		private void OnHealAllButtonClickEvent()
		{
			SkipAllRecruitingSignal.Dispatch(CurrentProperties.KingdomType, MilitaryProductionModel.CurrentMilitaryProductionType, MilitaryProductionModel.CurrentMilitaryType);
		}

		/// <summary>
		/// Skipping an upgrade is sent as an instant upgrade of the given level.
		/// </summary>
		private void OnSkipUpgradeButtonClicked(int levelId)
		{
			UpgradeMilitaryItemSignal.Dispatch(levelId, UpgradeInfoDialogButtonType.InstantUpgrade);
		}

		private void HandleUpdateUpgradeProgressSignal(MilitaryType militaryType)
		{
			UpdateUpgradeItemQueueComponentProgress(militaryType);
		}

		/// <summary>
		/// There are three outcomes: a tab other than Upgrade hides the queue; the Upgrade tab with
		/// no upgrade VO hides it; a VO of the requested military type updates its progress. A VO
		/// of another type leaves the component as it is.
		/// </summary>
		private void UpdateUpgradeItemQueueComponentProgress(MilitaryType militaryType)
		{
			if (MilitaryProductionModel.GetCurrentMilitaryProductionType() == MilitaryProductionType.Upgrade)
			{
				var upgradeVO = MilitaryProductionModel.GetUpgradeItemVO(militaryType);

				if (upgradeVO == null)
				{
					View.UpgradeItemQueueComponent.SetVisibility(false);
				}
				else if (upgradeVO.MilitaryType == militaryType)
				{
					View.UpgradeItemQueueComponent.UpdateProgress(upgradeVO);
				}
			}
			else
			{
				View.UpgradeItemQueueComponent.SetVisibility(false);
			}
		}

		/// <summary>
		/// Acts only when the requested type is the model's current one and the production type is
		/// Recruiting or Healing; any other case, for example an upgrade update, hides the queue.
		/// </summary>
		private void UpdateRecruitingQueueSlots(KingdomType kingdomType, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			if (militaryType == MilitaryProductionModel.GetCurrentMilitaryType() && (militaryProductionType == MilitaryProductionType.Recruiting || militaryProductionType == MilitaryProductionType.Healing))
			{
				// The component is given the pair it now shows, and the click events read it back
				// when they report which queue was clicked.
				View.RecruitingItemQueueComponent.CurrentMilitaryType = militaryType;
				View.RecruitingItemQueueComponent.CurrentMilitaryProductionType = militaryProductionType;

				// Update Double button visibility
				View.RecruitingItemQueueComponent.UpdateDoubleButtonVisibility(militaryProductionType, militaryType);


				// Update Slots
				var itemSlots = MilitaryProductionModel.GetRecruitingSlots(kingdomType, militaryProductionType, militaryType);
				// Passes the number of available slots together with the filled slots, so the
				// component can tell used slots from free ones.
				View.RecruitingItemQueueComponent.UpdateSlots(MilitaryProductionModel.GetAvailableRecruitingSlotAmount(kingdomType, militaryProductionType, militaryType), itemSlots);
				// Update runs after the slots are set and before a slot is selected, so the
				// selection below applies to the new slot layout.
				View.RecruitingItemQueueComponent.Update();

				// Select current Slot
				var currentSlotId = MilitaryProductionModel.GetSelectedRecruitingItemSlotId(kingdomType, militaryProductionType, militaryType);
				// A slot id of -1 means no slot is selected, and then the current selection is
				// left as it is.
				if (currentSlotId != -1)
				{
					View.RecruitingItemQueueComponent.SelectSlot(currentSlotId);
				}
			}
			else
			{
				View.RecruitingItemQueueComponent.Visible = false;
			}
		}

		/// <summary>
		/// Unlike UpdateRecruitingQueueSlots this has no else branch, so a call for another tab or
		/// type changes nothing, including visibility.
		/// </summary>
		private void UpdateRecruitingQueueProgressBar(KingdomType kingdomType, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			if (militaryProductionType == MilitaryProductionType.Recruiting || militaryProductionType == MilitaryProductionType.Healing)
			{
				if (militaryType == MilitaryProductionModel.GetCurrentMilitaryType())
				{

					// The selected slot is looked up for CurrentProperties.KingdomType; both
					// callers pass that same kingdom as kingdomType, so the two lookups agree.
					var selectedSlotId = MilitaryProductionModel.GetSelectedRecruitingItemSlotId(CurrentProperties.KingdomType, militaryProductionType, militaryType);
					var vo = MilitaryProductionModel.GetRecruitingSlotVO(kingdomType, selectedSlotId, militaryProductionType, militaryType);
					// Set default start values
					if (vo != null)
					{
						// RemainingAmount is cast to int, which drops any fraction, for example
						// 4.7 becomes 4.
						View.RecruitingItemQueueComponent.UpdateRemainingAmountInSlot(selectedSlotId, (int)vo.RemainingAmount);
						View.RecruitingItemQueueComponent.ProgressTrackingVOReader = vo.ProgressTrackingReader;
					}
					else
					{
						// With no VO for the selected slot the reader is cleared, so the bar stops
						// following a slot that is no longer there.
						View.RecruitingItemQueueComponent.ProgressTrackingVOReader = null;
					}

					View.RecruitingItemQueueComponent.Update();

				}
			}
		}

		private void HandleUpdateProductionProgressBarViewSignal(KingdomType kingdomType, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			// Progress from another kingdom's queue is ignored while this dialog shows a different
			// kingdom.
			if (kingdomType == CurrentProperties.KingdomType)
			{
				UpdateRecruitingQueueProgressBar(CurrentProperties.KingdomType, militaryProductionType, militaryType);
			}
		}

		private void OnQueueItemClicked(int slotId, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			HandleQueuedMilitarySlotClickSignal.Dispatch(CurrentProperties.KingdomType, slotId, militaryProductionType, militaryType);
		}

		private void OnDoubleOutputButtonClicked(MilitaryType militaryType)
		{
			DoubleMilitaryRecruitingItemSignal.Dispatch(CurrentProperties.KingdomType, militaryType, false);
		}

		private void OnDeleteQueueItemClicked(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			CancelMilitaryRecruitingSignal.Dispatch(CurrentProperties.KingdomType, militaryProductionType, militaryType);
		}

		/// <summary>
		/// The lists are rebuilt for the clicked tab; the tab id sent on is the sum of the two enum
		/// values cast to int.
		/// </summary>
		private void OnMilitaryTabButtonClick(MilitaryType militaryType, MilitaryProductionType productionType)
		{
			UpdateAllMilitaryItemsSignal.Dispatch(CurrentProperties.KingdomType, militaryType, productionType);
			DialogTabChangedSignal.Dispatch((int)militaryType + (int)productionType);
		}

		private void HandleMilitaryItemUpdatedSignal(KingdomType kingdomType, MilitaryType militaryType, int unitId, int amount)
		{
			// Amount changes are applied only for the dialog's kingdom; the view matches them by
			// unit id and military type.
			if (kingdomType == CurrentProperties.KingdomType)
			{
				View.UpdateItemAmount(unitId, amount, militaryType);
			}
		}

		private void HandleRemoveMilitaryItemSignal(KingdomType kingdomType, MilitaryProductionType militaryProductionType, MilitaryType militaryType, int unitId)
		{
			// A hospital item is removed only when kingdom, production type and military type all
			// match what the dialog currently shows.
			if (kingdomType == CurrentProperties.KingdomType && militaryProductionType == MilitaryProductionModel.CurrentMilitaryProductionType && militaryType == MilitaryProductionModel.CurrentMilitaryType)
			{
				View.RemoveHospitalItem(militaryProductionType, militaryType, unitId);
			}
		}

		private void HandleRemoveAllMilitaryItemsSignal(KingdomType kingdomType, MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			if (kingdomType == CurrentProperties.KingdomType && militaryProductionType == MilitaryProductionModel.CurrentMilitaryProductionType && militaryType == MilitaryProductionModel.CurrentMilitaryType)
			{
				// The same three-way check guards removing every hospital item at once.
				View.RemoveAllHospitalItems();
			}
		}

		private void HandleUpdateUpgradeViewItemSignal(MilitaryType militaryType)
		{
			// Refreshes the upgrade list for this military type; UpdateUpgradeItems does nothing
			// outside the Upgrade tab.
			UpdateUpgradeItems(militaryType);
		}

		private void OnItemClickEvent(int levelId)
		{
			// The tutorial arrow is turned off before the click is forwarded, so it does not stay
			// pointing at a list that is about to change.
			TutorialIndicatorArrowOffSignal.Dispatch();
			HandleMilitaryItemListElementClickSignal.Dispatch(CurrentProperties.KingdomType, levelId);
		}

		private void OnItemInfoClickEvent(MilitaryItemVO militaryItemVO)
		{
			// While info dialogs are restricted, the click does nothing, and the tutorial arrow is
			// left on.
			if(FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.OpenInfoDialogs))
				return;
			
			TutorialIndicatorArrowOffSignal.Dispatch();
			// The info dialog is keyed by unit id and opened with ForceForeground, with the item's
			// military type, unit id and level id as its properties.
			OpenDialogSignal.Dispatch(new OpenDialogVO(ScreenIdentifierCreator.MilitaryInfoDialog(militaryItemVO.UnitId), new MilitaryInfoDialogPropertiesVO(militaryItemVO.MilitaryType, militaryItemVO.UnitId, militaryItemVO.LevelId)), DialogPriority.ForceForeground);
		}

		private void HandleMilitaryRecruitingItemVOsCreatedSignal(KingdomType kingdomType, MilitaryProductionVO vo)
		{
			// The navigator label is set from the model's current military type before the new
			// recruiting items are shown.
			UpdateItemNavigatorText();
			View.UpdateRecruitingItems(vo);

			// A pending ItemXmlId is used once on the Recruiting tab, then reset to -1, so later
			// rebuilds fall through to the scroll rules instead of focusing again.
			if (CurrentProperties != null && MilitaryProductionModel.CurrentMilitaryProductionType == MilitaryProductionType.Recruiting && CurrentProperties.ItemXmlId != -1)
			{
				View.FocusOnItem(MilitaryProductionType.Recruiting, MilitaryProductionModel.CurrentMilitaryType, CurrentProperties.ItemXmlId);
				CurrentProperties.ItemXmlId = -1;
			}
			else
			{
				// Scrolling is only changed when ScrollToHighestTier is not restricted for the
				// given kingdom; otherwise the scroll position stays.
				bool scrollToHighestTier = !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ScrollToHighestTier, kingdomType);
				if (scrollToHighestTier)
				{
					// Soldiers on the Recruiting tab scroll to the highest unlocked tier in the
					// new items, and every other case resets scrolling.
					if (MilitaryProductionModel.CurrentMilitaryType == MilitaryType.Soldier && MilitaryProductionModel.CurrentMilitaryProductionType == MilitaryProductionType.Recruiting)
					{
						View.ScrollToHighestUnlockedRecruitingTier(vo.ItemVOs);
					}
					else
					{
						View.ResetScrolling();
					}
				}
			}
		}


		private void HandleUpgradeMilitaryItemVOsCreatedSignal(MilitaryProductionVO currentItemsVO, MilitaryProductionVO nextItemsVO)
		{
			UpdateItemNavigatorText();
			// Receives both the current and the next level items, so the view can show each
			// upgrade's step.
			View.UpdateUpgradeItems(currentItemsVO, nextItemsVO);

			if (CurrentProperties != null)
			{

				// Same one-shot focus as for recruiting, but only on the Upgrade tab, and
				// ItemXmlId is reset right after.
				if (MilitaryProductionModel.CurrentMilitaryProductionType == MilitaryProductionType.Upgrade && CurrentProperties.ItemXmlId != -1)
				{
					View.FocusOnItem(MilitaryProductionType.Upgrade, MilitaryProductionModel.CurrentMilitaryType, CurrentProperties.ItemXmlId);
					CurrentProperties.ItemXmlId = -1;
				}
			}

			// Unlike the recruiting handler, the scroll reset here runs even after focusing on an
			// item.
			bool scrollToHighestTier = !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ScrollToHighestTier, CurrentProperties.KingdomType);
			if (scrollToHighestTier)
			{
				View.ResetScrolling();
			}
		}

		private void HandleHospitalItemVOsCreatedSignal(KingdomType kingdomType, MilitaryProductionVO vo)
		{
			// Refreshes the wounded count before the hospital list is redrawn.
			UpdateWoundedUnitsIndicator();
			View.UpdateHospitalItems(vo);

			// Scrolling is reset only when the hospital list has items; a null or empty list
			// leaves it as it is.
			if (vo.ItemVOs != null && vo.ItemVOs.Count > 0)
			{
				bool scrollToHighestTier = !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ScrollToHighestTier, CurrentProperties.KingdomType);
				if (scrollToHighestTier)
				{
					View.ResetScrolling();
				}
			}
		}

		/// <summary>
		/// The heal-all cost is passed as a float straight to the top bar button.
		/// </summary>
		private void HandleUpdateHeallAllButtonSignal(float costs)
		{
			View.HospitalTopBarComponent.UpdateHealAllButton(costs);
		}

		private void UpdateUpgradeItems(MilitaryType militaryType)
		{
			var militaryProductionType = MilitaryProductionModel.CurrentMilitaryProductionType;
			// Only acts on the Upgrade tab, so upgrade updates that arrive while another tab is
			// open are ignored.
			if (militaryProductionType == MilitaryProductionType.Upgrade)
			{
				var upgradeItemVO = MilitaryProductionModel.GetUpgradeItemVO(militaryType);
				View.UpdateUpgradeItems(upgradeItemVO, militaryType);
				// The list is sized by whether an upgrade for this military type exists; the
				// second flag is always false on this path.
				View.SetListSize(upgradeItemVO != null, false);
			}
		}

		private void UpdateListSize(MilitaryProductionType militaryProductionType, MilitaryType militaryType, KingdomType kingdomType)
		{
			// Only recruiting and healing queues resize the list; other production types leave it
			// unchanged.
			if (militaryProductionType == MilitaryProductionType.Recruiting || militaryProductionType == MilitaryProductionType.Healing)
			{
				List<RecruitingSlotVO> recruitingSlots = MilitaryProductionModel.GetRecruitingSlots(kingdomType, militaryProductionType, militaryType);
				bool itemContainRecruitingSlots = recruitingSlots.Count > 0;
				// The second flag is true only when the queue that changed belongs to the tab
				// currently shown.
				bool currentProductionTypeEqualsProducedProductionType = MilitaryProductionModel.CurrentMilitaryProductionType == militaryProductionType;
				View.SetListSize(itemContainRecruitingSlots, currentProductionTypeEqualsProducedProductionType);
			}
		}

		private void HandleUpdateRecruitingQueueViewSignal(MilitaryProductionType militaryProductionType, MilitaryType militaryType, KingdomType kingdomType)
		{
			// Queue updates from another kingdom are ignored; for this kingdom the slots are
			// redrawn before the list is resized.
			if (kingdomType == CurrentProperties.KingdomType)
			{
				UpdateRecruitingQueueSlots(kingdomType, militaryProductionType, militaryType);
				UpdateListSize(militaryProductionType, militaryType, kingdomType);
			}
		}

		private void OnItemFocused(GameObject obj)
		{
			// Builds a tracked tutorial arrow above the focused item, using the values shown,
			// which disappears when the user taps.
			var vo = new IndicatorArrowVO(obj, ScreenAnimationType.Top, 50f, false)
			{
				TotalDuration = 5f,
				Duration = 0.6f,
				IsDestroyedAfterUserTaps = true,
				IsTracked = true
			};

			TutorialIndicatorArrowSignal.Dispatch(vo);
		}

		private void OnKingdomSwitched(KingdomType kingdomType)
		{
			// The new kingdom is stored in CurrentProperties first, because every handler and
			// click forward reads the kingdom from there.
			CurrentProperties.KingdomType = kingdomType;
			if (MilitaryProductionModel.GetMilitaryDialogMode(kingdomType) == MilitaryDialogMode.BattlePreperation)
				View.AddVerticalOffset();

			// The lists are rebuilt for the new kingdom on the model's current tab, and the tab
			// buttons are then refreshed to match.
			UpdateAllMilitaryItemsSignal.Dispatch(kingdomType, MilitaryProductionModel.CurrentMilitaryType, MilitaryProductionModel.CurrentMilitaryProductionType);
			View.MilitaryTabButtonsComponent.SetButtonsInteraction(MilitaryProductionModel.GetCurrentMilitaryType(), MilitaryProductionModel.GetCurrentMilitaryProductionType());
			View.MilitaryTabButtonsComponent.UpdateButtonsVisibility(MilitaryProductionModel.GetMilitaryDialogMode(kingdomType));
			UpdateTabButtonRestrictions(kingdomType);

		}

		private void UpdateTabButtonRestrictions(KingdomType kingdomType)
		{
			// When tool production is restricted, both tool tabs, recruiting and upgrade, are
			// hidden together.
			bool showToolButtons = !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.ProduceTools, kingdomType);
			View.MilitaryTabButtonsComponent.UpdateButtonVisibility(showToolButtons, MilitaryType.Tool, MilitaryProductionType.Recruiting);
			View.MilitaryTabButtonsComponent.UpdateButtonVisibility(showToolButtons, MilitaryType.Tool, MilitaryProductionType.Upgrade);

			// The healing tab is shown only for soldiers and only while soldier healing is not
			// restricted.
			bool showHealButton = !FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.HealSoldiers, kingdomType);
			View.MilitaryTabButtonsComponent.UpdateButtonVisibility(showHealButton, MilitaryType.Soldier, MilitaryProductionType.Healing);
		}

		private void OnRestrictionChangedSignal(RestrictableFeature restrictableFeature)
		{
			// Every restriction change re-checks all tab restrictions for the dialog's kingdom,
			// whichever feature actually changed.
			UpdateTabButtonRestrictions(CurrentProperties.KingdomType);
		}

		private void UpdateItemNavigatorText()
		{
			// The label's text id comes from the filtered regiment type combined with the model's
			// current military type.
			var regimentTypeName = MilitaryItemNavigatorModel.GetCurrentFilteredRegimentType();
			var regimentTextId = RegimentTextIdProvider.GetTextIdByMilitaryType(regimentTypeName, MilitaryProductionModel.CurrentMilitaryType);
			View.itemNavigatorComponent.SetItemNavigatorLabel(regimentTextId);
		}

		private void OnFilterButtonClickEvent(ItemNavigatorButtonType filterdirection)
		{
			// All four recruiting and upgrade lists are cleared before the filter is dispatched,
			// so rebuilt items do not mix with the old ones; hospital items are not cleared here.
			View.RemoveItems(MilitaryProductionType.Recruiting, MilitaryType.Soldier);
			View.RemoveItems(MilitaryProductionType.Recruiting, MilitaryType.Tool);
			View.RemoveItems(MilitaryProductionType.Upgrade, MilitaryType.Soldier);
			View.RemoveItems(MilitaryProductionType.Upgrade, MilitaryType.Tool);
			FilterMilitaryItemsSignal.Dispatch(filterdirection);
			// The label is updated after the filter dispatch, so it reads the regiment type that
			// the filter has just set.
			UpdateItemNavigatorText();
		}
	}
}
