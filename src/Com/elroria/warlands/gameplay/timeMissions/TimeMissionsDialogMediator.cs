/*
 * Fills the missions dialog: a header with faction art and the event end date, then one tile per
 * mission category with its count, highlighted mission and lock state. Opening registers listeners
 * and fills the view, and closing removes the same listeners. Mission updates refill everything,
 * while VIP and alliance changes refresh only their own tile. Tile clicks open an upsell dialog
 * for a locked category or the mission list for an unlocked one.
 */
using com.elroria.warlands.uiSystem;
using Elroria.Core.Localization;
using UnityEngine;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.gameplay.factions.model;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using static Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.utils;
using System;

namespace com.elroria.warlands.gameplay.timeMissions
{
	public class TimeMissionsDialogMediator : ADialogMediator<TimeMissionsDialogView>
	{
		[Inject]
		public TimeMissionsModel TimeMissionsModel { get; set; }

		[Inject]
		public TimeMissionsUpdatedSignal TimeMissionsUpdatedSignal { get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public FactionsModel FactionsModel { private get; set; }

		[Inject]
		public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

		[Inject]
		public VipUpdatedSignal VipUpdateSignal { private get; set; }

		protected override void OnClose()
		{
			UnregisterListeners();
		}

		protected override void OnOpen()
		{
			RegisterListeners();
			SetupViewElements();
		}

		//VIEW INTERACTION LISTENERS
		private void RegisterListeners()
		{
			// UnregisterListeners must remove each of these five handlers, or they keep firing
			// after the dialog closes.
			TimeMissionsUpdatedSignal.AddListener(SetupAllCategoriesViewElements);	
			ChangedAllianceSignal.AddListener (OnAllianceChanged);
			VipUpdateSignal.AddListener(OnVipStatusUpdated);
			TimeMissionsUpdatedSignal.AddListener(SetupViewElements); 
			View.categoryClickedEvent += OpenTimeMissionsList;
		}


		private void OnVipStatusUpdated ()
		{			
			SetupCategoryViewElements (TimeMissionCategory.Vip);
		}

		private void OnAllianceChanged(int allianceID)
		{
			SetupCategoryViewElements(TimeMissionCategory.Alliance);
		}

		private void UnregisterListeners()
		{
			TimeMissionsUpdatedSignal.RemoveListener(SetupAllCategoriesViewElements);
			ChangedAllianceSignal.RemoveListener(OnAllianceChanged);
			VipUpdateSignal.RemoveListener(OnVipStatusUpdated); 
			TimeMissionsUpdatedSignal.RemoveListener(SetupViewElements);
			View.categoryClickedEvent -= OpenTimeMissionsList;
		}


		//VIEW ELEMENTS SETUP
		protected void SetupViewElements()
		{
			// The own faction's entity id is cast straight to FactionEnum and mapped to the array
			// index that the view uses for both the text and the leader sprite.
			var factionEnum = (FactionEnum)GameEntityModelReader.OwnFaction.GameEntityToken.EntityId;
			View.SetupMainView(FactionsModel.GetFactionArrayIndex(factionEnum), TimeMissionsModel.EndingDate);
			SetupAllCategoriesViewElements();
		}

		private void SetupAllCategoriesViewElements()
		{
			// Walks every enum value except None, so each category gets a tile call; the view
			// sends any category it does not know to the daily tile.
			foreach (TimeMissionCategory category in Enum.GetValues(typeof(TimeMissionCategory)))
			{
				if(category == TimeMissionCategory.None) continue;
				SetupCategoryViewElements(category);
			}
		}

		private void SetupCategoryViewElements(TimeMissionCategory category)
		{
			// Count and highlighted mission come from the model; a null highlight makes the view
			// show the no-missions state.
			int availableMissions = TimeMissionsModel.CountTimeMissionsByCategory(category);
			TimeMissionVO highlightMission = TimeMissionsModel.GetHighlightedMission(category);
			var isLocked = CheckLockedState(category);
			View.SetupTimeMissionComponent(category, isLocked, highlightMission, availableMissions);
		}

		private bool CheckLockedState(TimeMissionCategory category)
		{
			switch (category)
			{
				case TimeMissionCategory.Daily:
					return false;
				case TimeMissionCategory.Alliance:
					return GameEntityModelReader.OwnAlliance == null;
				case TimeMissionCategory.Vip:
					// The expiry is rounded up to a whole second, e.g. 100 + 50.2 gives 151; from
					// a real time of 151 on, the category counts as locked.
					float vipDuration = Mathf.CeilToInt(GameEntityModelReader.OwnPlayer.VipDuration + GameEntityModelReader.OwnPlayer.LastVipUpdateTimeStamp) - TimeUtil.RealTimeSinceStartup;
					return vipDuration <= 0;
				default:
					return false;
			}
		}

		private void OpenTimeMissionsList(TimeMissionCategory category, bool locked)
		{
			// Locked tiles open an upsell instead of the list: Alliance goes to the alliance
			// teaser and Vip to the VIP time purchase. A locked Daily tile, which CheckLockedState
			// never produces, does nothing.
			if (locked) {
				switch (category) {
				case TimeMissionCategory.Alliance:
					OpenDialogSignal.Dispatch(new uiSystem.OpenDialogVO(new uiSystem.ScreenIdentifier("AllianceTeaserDialog")), uiSystem.DialogPriority.ForceForeground);
					break;
				case TimeMissionCategory.Vip:
					OpenDialogSignal.Dispatch(new uiSystem.OpenDialogVO(new uiSystem.ScreenIdentifier("VIPBuyTimeDialog")), uiSystem.DialogPriority.ForceForeground);
					break;
				default:
					break;
				}


				return;
			}

			// The clicked category travels to the list dialog inside the properties VO.
			var dataVo = new TimeMissionsListDialogPropertiesVO();
			dataVo.category = category;
			OpenDialogSignal.Dispatch(new uiSystem.OpenDialogVO(new uiSystem.ScreenIdentifier("TimeMissionListDialog"), dataVo), uiSystem.DialogPriority.ForceForeground);

		}


	}
}
