/*
 * Keeps the HUD production panel in sync with active progress tracks and routes skip clicks to the
 * matching dialogs or signals. OnOpen subscribes to model, scene, VIP, inventory and alliance-help
 * signals, and OnClose removes the same listeners. Each refresh rebuilds the whole item list from
 * ProgressTrackingModel rather than patching individual items. Building skips first try to ask the
 * alliance for help. Failing that, they open the minute-skip dialog or the construction skip
 * confirmation.
 */
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.minuteSkips;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel
{
	public class HUDProductionPanelMediator : APanelMediator<HUDProductionPanelView>
	{
		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public HUDProductionItemVOFactory HudProductionItemVOFactory { private get; set; }

		[Inject]
		public ProgressTrackingModelChangedSignal ProgressTrackingModelChangedSignal { private get; set; }

		[Inject]
		public OpenConstructionSkipConfirmationDialogSignal OpenConstructionSkipConfirmationDialogSignal { private get; set; }

		[Inject]
		public UpgradeMilitaryItemSignal UpgradeMilitaryItemSignal { private get; set; }

		[Inject]
		public DoubleMilitaryRecruitingItemSignal DoubleMilitaryRecruitingUnitDialogSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public LevelLoadedSignal LevelLoadedSignal { private get; set; }

		[Inject]
		public ISceneModelReader SceneModelReader { private get; set; }

		[Inject]
		public SkipRecruitingSignal SkipRecruitingSignal { private get; set; }

		[Inject]
		public BuildingFreeSkipTimeChangedSignal BuildingFreeSkipTimeChangedSignal { private get; set; }

		[Inject]
		public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public ProductionPanelExpansionChangedSignal ProductionPanelExpansionChangedSignal { private get; set; }

		[Inject]
		public AllianceHelpModel AllianceHelpModel { private get; set; }

		[Inject]
		public AllianceHelpAskSignal AllianceHelpAskSignal { private get; set; }

		[Inject]
		public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal { private get; set; }

		protected override void OnOpen()
		{
			ProgressTrackingModelChangedSignal.AddListener(OnProgressModelChanged);
			View.SkipClicked += SkipProgressClicked;
			View.ExpansionChangedHandler += ProductionPanelExpansionChangedSignal.Dispatch;
			LevelLoadedSignal.AddListener(OnLevelLoaded);
			BuildingFreeSkipTimeChangedSignal.AddListener(OnVipUpdated);
			InventoryUpdatedSignal.AddListener(OnInventoryUpdated);
			AllianceHelpAskResponseSignal.AddListener(OnAskAllianceHelpResponse);
			View.Init();
			// Must come before GetDataFromModel, because the factory reads these configs while
			// building items.
			HudProductionItemVOFactory.SetConfigs(View.SpriteConfig, View.TextConfig);
			View.PositionView(SceneModelReader.ActiveScene == SceneEnum.Worldmap);
			GetDataFromModel();
		}

		protected override void OnClose()
		{
			ProgressTrackingModelChangedSignal.RemoveListener(OnProgressModelChanged);
			View.SkipClicked -= SkipProgressClicked;
			View.ExpansionChangedHandler -= ProductionPanelExpansionChangedSignal.Dispatch;
			LevelLoadedSignal.RemoveListener(OnLevelLoaded);
			BuildingFreeSkipTimeChangedSignal.RemoveListener(OnVipUpdated);
			InventoryUpdatedSignal.RemoveListener(OnInventoryUpdated);
			AllianceHelpAskResponseSignal.RemoveListener(OnAskAllianceHelpResponse);
		}

		private void OnProgressModelChanged()
		{
			GetDataFromModel();
		}

		/// <summary>
		/// Clicks on recruit-tool entries do nothing, and unknown types are ignored. Soldier
		/// recruiting opens the doubling flow, and healing goes to SkipRecruitingSignal.
		/// </summary>
		public void SkipProgressClicked(IProgressTrackingVOReader track)
		{
			switch (track.TrackingType)
			{
				case progressTracking.enums.ProgressTrackingType.Building:
					ProcessBuildingSkip(track);
					break;

				case progressTracking.enums.ProgressTrackingType.RecruitSoldier:
					DoubleMilitaryRecruitingUnitDialogSignal.Dispatch(track.KingdomType, MilitaryType.Soldier, true);
					break;

				case progressTracking.enums.ProgressTrackingType.RecruitTool:
					// no tools are recrutable anymore
					break;

				case progressTracking.enums.ProgressTrackingType.UpgradeSoldier:
					UpgradeMilitaryItemSignal.Dispatch(HudProductionItemVOFactory.GetCurrentMilitaryUpgradeId(MilitaryType.Soldier), UpgradeInfoDialogButtonType.InstantUpgrade);
					break;

				case progressTracking.enums.ProgressTrackingType.UpgradeTool:
					UpgradeMilitaryItemSignal.Dispatch(HudProductionItemVOFactory.GetCurrentMilitaryUpgradeId(MilitaryType.Tool), UpgradeInfoDialogButtonType.InstantUpgrade);
					break;

				case progressTracking.enums.ProgressTrackingType.HealSoldier:
					SkipRecruitingSignal.Dispatch(track.KingdomType, MilitaryProductionType.Healing, MilitaryType.Soldier);
					break;

				default:
					return;
			}
		}

		/// <summary>
		/// Keeps only tracks in the current kingdom or in Limbo and drops any the factory returns
		/// null for. It then replaces the view's data with the result, which is an empty list when
		/// nothing qualifies.
		/// </summary>
		private void GetDataFromModel()
		{
			KingdomType curKingdom = GameEntityModelReader.CurrentKingdomType;

			var dataList = new System.Collections.Generic.List<ProductionItemVO>();
			var extracted = ProgressTrackingModel.GetAllActiveProgresses();
			for (int i = 0; i < extracted.Count; i++)
			{
				IProgressTrackingVOReader progressTrackingItem = extracted[i];
				if (!(progressTrackingItem.KingdomType == curKingdom ||
					  progressTrackingItem.KingdomType == KingdomType.Limbo)
					)
				{
					continue;
				}

				var vo = HudProductionItemVOFactory.GetItemVO(progressTrackingItem);
				if (vo != null)
				{
					dataList.Add(vo);
				}
			}
			View.SetData(dataList);
		}

		private void OnLevelLoaded(SceneEnum newScene)
		{
			// Repositions the view by whether the new scene is the world map, then rebuilds the
			// items.
			View.PositionView(newScene == SceneEnum.Worldmap);
			GetDataFromModel();
		}

		private void OnVipUpdated()
		{
			GetDataFromModel();
		}

		private void OnInventoryUpdated(int xmlId, double oldValue, AGameEntity gameEntity)
		{
			// Inventory changes refresh the panel only for ids inside balancing mask 100100053;
			// other ids leave it unchanged.
			if (BalancingXmlModel.IsIdInMask(xmlId, 100100053))
			{
				GetDataFromModel();
			}
		}

		/// <summary>
		/// Alliance help takes priority. The minute-skip dialog opens only when the player holds
		/// minute-skip items and more time remains than the threshold. For example, with a
		/// threshold of 300, one item and 600 seconds left, the minute-skip dialog opens. Unlike
		/// HandleAllianceHelp, this threshold comes from ActiveArea rather than the track's kingdom
		/// area.
		/// </summary>
		private void ProcessBuildingSkip(IProgressTrackingVOReader track)
		{
			if (HandleAllianceHelp(track)) { return; }

			int minuteskipCount = GameEntityModelReader.OwnPlayer.GetMinuteSkipItems().Count;
			int maxTimeSecondsForSkip = GameEntityModelReader.ActiveArea.GetIntValue(101100064);
			if (minuteskipCount > 0 && track.RemainingSeconds > maxTimeSecondsForSkip)
			{
				OpenDialogSignal.Dispatch(
					new OpenDialogVO(
						new ScreenIdentifier("MinuteSkipDialog", "Default"),
						new MinuteSkipDialogPropertiesVO(track, null)
					),
					DialogPriority.ForceForeground
				);
			}
			else
			{
				OpenConstructionSkipConfirmationDialogSignal.Dispatch(track);
			}
		}

		/// <summary>
		/// Applies the same conditions as the factory's IsAllianceHelpAllowed, so a click asks for
		/// help exactly when the alliance-help icon is shown. Returning true tells
		/// ProcessBuildingSkip to stop.
		/// </summary>
		private bool HandleAllianceHelp(IProgressTrackingVOReader track)
		{
			if(GameEntityModelReader.OwnAlliance == null)
			{
				return false;
			}
			var area = GameEntityModelReader.GetAreaForKingdomOrCurrent(track.KingdomType);
			int maxTimeSecondsForFreeSkip = area.GetIntValue(101100064);
			int buildingXmlID = area.GetBuildingUnderConstruction().XmlID;
			int allianceId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
			int areaId = area.GameEntityToken.EntityId;
			int playerId = this.GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;
			if (track.RemainingSeconds > maxTimeSecondsForFreeSkip && GameEntityModelReader.OwnAlliance != null && AllianceHelpModel.GetAllianceHelpVO(playerId, allianceId, areaId, buildingXmlID) == null)
			{
				AllianceHelpAskSignal.Dispatch(buildingXmlID);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the list so the factory re-evaluates the alliance-help state for the building
		/// item.
		/// </summary>
		private void OnAskAllianceHelpResponse()
		{
			GetDataFromModel();
		}
	}
}
