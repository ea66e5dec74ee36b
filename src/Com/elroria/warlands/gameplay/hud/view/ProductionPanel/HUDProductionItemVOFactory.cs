/*
 * Turns active progress-tracking entries into ProductionItemVO display records for the HUD
 * production panel. GetItemVO picks a builder by tracking type. Each builder reads live state: the
 * area's building under construction, the first slot of a military production queue, or the type's
 * entry in UpgradingItems. It fills in text, icons and skip thresholds, and returns null when
 * nothing matching is in progress. SetConfigs must be called before any item is built, because the
 * builders read spriteConfig and textConfig directly. GetCurrentMilitaryUpgradeId lets callers
 * look up the level id behind an upgrade entry.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using UnityEngine;
using GGLocalize = Elroria.Core.Localization.Localize;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel
{
	public class HUDProductionItemVOFactory
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public BuildingDataProvider BuildingDataProvider { private get; set; }

		[Inject]
		public AllianceHelpModel AllianceHelpModel { private get; set; }

		/// <summary>
		/// Set only through SetConfigs and null until then, so building an item before that call
		/// fails on the first sprite access.
		/// </summary>
		private ProductionPanelSpriteConfigVO spriteConfig;
		private ProductionPanelTexIdConfigVO textConfig;

		public void SetConfigs(ProductionPanelSpriteConfigVO spriteConfigVO, ProductionPanelTexIdConfigVO textConfigVO)
		{
			spriteConfig = spriteConfigVO;
			textConfig = textConfigVO;
		}

		/// <summary>
		/// Returns null for tracking types that have no builder, and whenever the chosen builder
		/// finds no matching in-progress data. Callers must therefore filter out nulls.
		/// </summary>
		public ProductionItemVO GetItemVO(IProgressTrackingVOReader reader)
		{
			ProductionItemVO productionItemVO;
			switch (reader.TrackingType)
			{
				case ProgressTrackingType.Building:
					productionItemVO = GetBuildingItem(reader);
					// Only building items get the minute-skip swap. It runs after the builder, so
					// it overrides the GemsSkip icon set there.
					if (productionItemVO != null)
						ChangeSkipIconForMinuteSkips(productionItemVO);
					break;

				case ProgressTrackingType.RecruitSoldier:
					productionItemVO = GetRecruitingSoldierItem(reader);
					break;

				case ProgressTrackingType.RecruitTool:
					productionItemVO = GetRecruitingToolItem(reader);
					break;

				case ProgressTrackingType.UpgradeSoldier:
					productionItemVO = GetUpgradeSoldierItem(reader);
					break;

				case ProgressTrackingType.UpgradeTool:
					productionItemVO = GetUpgradeToolItem(reader);
					break;

				case ProgressTrackingType.HealSoldier:
					productionItemVO = GetHealingItem(reader);
					break;

				default:
					return null;
			}
			return productionItemVO;
		}

		/// <summary>
		/// With at least one minute-skip item the skip icon becomes MinuteSkip. With zero items the
		/// builder's icon stays.
		/// </summary>
		private void ChangeSkipIconForMinuteSkips(ProductionItemVO productionItemVO)
		{
			if (GameEntityModelReader.OwnPlayer.GetMinuteSkipItems().Count > 0)
			{
				productionItemVO.SkipIcon = spriteConfig.MinuteSkip;
			}
		}

		/// <summary>
		/// Describes the building under construction in the track's kingdom area, or the current
		/// area, choosing icon and text from its status. Any status other than build, demolish,
		/// repair or upgrade yields null, and the entry is dropped from the panel.
		/// </summary>
		private ProductionItemVO GetBuildingItem(IProgressTrackingVOReader reader)
		{
			var area = GameEntityModelReader.GetAreaForKingdomOrCurrent(reader.KingdomType);
			var building = area.GetBuildingUnderConstruction();
			if (building == null)
			{
				return null;
			}

			Sprite icon = null;
			string text = null;
			// This is the plain localized building name. Only the upgrade case wraps it in the
			// GeneralBuilding text.
			text = GGLocalize.Text(BuildingDataProvider.GetTextId(building.Name));

			switch (building.BuildingStatus)
			{
				case BuildingStatus.BuildInProgress:
					icon = spriteConfig.Constructing;
					break;
				case BuildingStatus.DemolishInProgress:
					icon = spriteConfig.Demolishing;
					break;
				case BuildingStatus.RepairInProgress:
					icon = spriteConfig.Reparing;
					break;
				case BuildingStatus.UpgradeInProgress:
					icon = spriteConfig.Upgrading;
					// For example, a building whose Level is 3 fills {LEVEL} with 3 and
					// {BUILDINGNAME} with the name localized above.
					var parameters = new System.Collections.Hashtable
					{
						{ "{LEVEL}", building.Level },
						{ "{BUILDINGNAME}", text },
					};
					text = GGLocalize.Text(textConfig.GeneralBuilding, parameters);
					break;
				default:
					return null;
			}

			// TimeForSkip2 uses the same area value that IsAllianceHelpAllowed and the mediator
			// compare against. The item component switches to SkipIcon2 (FreeSkip) once remaining
			// seconds drop below it.
			ProductionItemVO item = new ProductionItemVO()
			{
				LocalizedText = text,
				SkipIcon = spriteConfig.GemsSkip,
				SkipIcon2 = spriteConfig.FreeSkip,
				ModelReader = reader,
				AllianceHelpIcon = spriteConfig.AllianceHelp,
				Icon = icon,
				TimeForSkip2 = area.GetIntValue(101100064),
				IsAllianceHelpAllowed = IsAllianceHelpAllowed(reader)
			};

			return item;
		}

		/// <summary>
		/// Help is offered only while the remaining time is above the free-skip threshold and no
		/// help entry exists yet for this player, alliance, area and building. Like
		/// GetBuildingItem, this reads the track's kingdom area.
		/// </summary>
		private bool IsAllianceHelpAllowed(IProgressTrackingVOReader track)
		{
			var area = GameEntityModelReader.GetAreaForKingdomOrCurrent(track.KingdomType);
			int maxSecondsForOwnSkip = area.GetIntValue(101100064);
			if(GameEntityModelReader.OwnAlliance != null)
			{
				// Reached only from GetBuildingItem after its null check on the same area's
				// building, so the building is present here.
				int buildingXmlID = area.GetBuildingUnderConstruction().XmlID;
				int allianceId = GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId;
				int areaId = area.GameEntityToken.EntityId;
				int playerId = this.GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;
				// The comparison is strict: with a threshold of 300, 300 remaining seconds gives
				// false and 301 gives true.
				if (track.RemainingSeconds > maxSecondsForOwnSkip && AllianceHelpModel.GetAllianceHelpVO(playerId, allianceId, areaId, buildingXmlID) == null)
				{
					return true;
				}
			}
			return false;
		}

		private ProductionItemVO GetRecruitingSoldierItem(IProgressTrackingVOReader reader)
		{
			// Only the head of the soldier recruiting queue is shown. An empty queue yields null.
			var queue = MilitaryProductionModel.GetItemCollection(reader.KingdomType, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
			if (queue.RecruitingSlotVOs.Count > 0)
			{
				RecruitingSlotVO slot = queue.RecruitingSlotVOs[0];

				// SkipIcon is DoubleRecruit unless the slot's DoublingFactor equals 8; then it is
				// null and the component hides the skip button. A TimeForSkip2 of -1 keeps the
				// SkipIcon2 switch from firing while remaining seconds are not negative.
				var item = new ProductionItemVO()
				{
					ModelReader = reader,
					TimeForSkip2 = -1f,
					LocalizedText = GGLocalize.Text(slot.Name),
					Icon = spriteConfig.RecrutSoldier,
					SkipIcon2 = null,
					SkipIcon = slot.DoublingFactor != 8 ? spriteConfig.DoubleRecruit : null,
				};
				return item;
			}
			return null;
		}

		private ProductionItemVO GetRecruitingToolItem(IProgressTrackingVOReader reader)
		{
			var queue = MilitaryProductionModel.GetItemCollection(reader.KingdomType, MilitaryProductionType.Recruiting, MilitaryType.Tool);
			if (queue.RecruitingSlotVOs.Count > 0)
			{
				RecruitingSlotVO slot = queue.RecruitingSlotVOs[0];

				// Both skip icons are null, so the component hides the skip button for tool
				// recruiting entries.
				var item = new ProductionItemVO()
				{
					ModelReader = reader,
					TimeForSkip2 = -1f,
					LocalizedText = GGLocalize.Text(slot.Name),
					Icon = spriteConfig.BuildTools,
					SkipIcon2 = null,
					SkipIcon = null
				};
				return item;
			}
			return null;
		}

		private ProductionItemVO GetHealingItem(IProgressTrackingVOReader reader)
		{
			var queue = MilitaryProductionModel.GetItemCollection(reader.KingdomType, MilitaryProductionType.Healing, MilitaryType.Soldier);
			if (queue.RecruitingSlotVOs.Count > 0)
			{
				RecruitingSlotVO slot = queue.RecruitingSlotVOs[0];

				// The text key is the slot name with every "wounded_" substring removed, so
				// "wounded_archer" would localize "archer".
				var item = new ProductionItemVO()
				{
					ModelReader = reader,
					TimeForSkip2 = -1f,
					LocalizedText = GGLocalize.Text(slot.Name.Replace("wounded_", string.Empty)),
					Icon = spriteConfig.Healing,
					SkipIcon2 = null,
					SkipIcon = spriteConfig.GemsSkip
				};
				return item;
			}
			return null;
		}

		private ProductionItemVO GetUpgradeSoldierItem(IProgressTrackingVOReader reader)
		{
			UpgradeItemVO slot;

			// The lookup uses only the military type; the track's kingdom plays no part in
			// choosing the entry.
			if (MilitaryProductionModel.UpgradingItems.TryGetValue(MilitaryType.Soldier, out slot))
			{
				var item = new ProductionItemVO
				{
					ModelReader = reader,
					TimeForSkip2 = -1f,
					LocalizedText = GGLocalize.Text(textConfig.UpgradeUnit,
						new System.Collections.Hashtable
						{
							 {"{LEVEL}",slot.CurrentLevel},
							 {"{UNITNAME}",GGLocalize.Text(slot.CurrentUnitName)}
						}),
					Icon = spriteConfig.UpgradeSoldier,
					SkipIcon = spriteConfig.GemsSkip
				};
				return item;
			}
			return null;
		}

		private ProductionItemVO GetUpgradeToolItem(IProgressTrackingVOReader reader)
		{
			UpgradeItemVO slot;
			// Same shape as the soldier upgrade, but with the UpgradeUnitBooster text and the tool
			// icon.
			if (MilitaryProductionModel.UpgradingItems.TryGetValue(MilitaryType.Tool, out slot))
			{
				var item = new ProductionItemVO
				{
					ModelReader = reader,
					TimeForSkip2 = -1f,
					LocalizedText = GGLocalize.Text(textConfig.UpgradeUnitBooster,
						new System.Collections.Hashtable
						{
							{"{LEVEL}",slot.CurrentLevel},
							{"{UNITBOOSTERNAME}",GGLocalize.Text(slot.CurrentUnitName)}
						}),
					Icon = spriteConfig.UpgradeTool,
					SkipIcon = spriteConfig.GemsSkip
				};
				return item;
			}
			return null;
		}

		/// <summary>
		/// The mediator passes this id straight to UpgradeMilitaryItemSignal, so -1 is dispatched
		/// when no upgrade of that type is in UpgradingItems.
		/// </summary>
		public int GetCurrentMilitaryUpgradeId(MilitaryType militaryType)
		{
			UpgradeItemVO slot;
			if (MilitaryProductionModel.UpgradingItems.TryGetValue(militaryType, out slot))
			{
				return slot.CurrentLevelId;
			}
			return -1;
		}

	}
}
