/*
 * Builds and opens the repair dialog for one injected building. It offers two buttons: a normal
 * repair, paid with the building's resource costs and lasting its scaled build duration, and an
 * instant repair through a building skip. Each button's event is a closure that captures the area
 * id and asks CostChecker to proceed; only the CostChecker callback sends the RepairBuilding
 * request, which is dispatched with Lock. The instant path also dispatches
 * SkipConstructionRequestSignal afterwards. GetCostMod and GetTimeMod are evaluated again on each
 * call, so the values used when a button is pressed are read at that moment, not when the dialog
 * opened.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.configuration;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.view.UI;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class OpenRepairDialogCommand : Command
	{
		private const string IconRepairNormal = "IcnRepair";

		private const string IconRepairInstant = "IcnSkipInstant";

		private const string IconRepairFree = "IcnSkipFree";

		[Inject]
		public IBasicBuildingVO BuildingVO
		{
			private get;
			set;
		}

		[Inject]
		public BalancingXmlModel BalancingXmlModel
		{
			private get;
			set;
		}

		[Inject]
		public IGameEntityModelReader GameEntityModel
		{
			private get;
			set;
		}

		[Inject]
		public BuildingWidgetsVOFactory BuildingWidgetsVOFactory
		{
			private get;
			set;
		}

		[Inject]
		public OpenDialogSignal OpenDialogSignal
		{
			private get;
			set;
		}

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal
		{
			private get;
			set;
		}

		[Inject]
		public SkipConstructionRequestSignal SkipConstructionRequestSignal
		{
			private get;
			set;
		}

		[Inject]
		public CostChecker CostChecker
		{
			private get;
			set;
		}

		public override void Execute()
		{
			AreaEntity ownActiveArea = GameEntityModel.OwnActiveArea;
			GameEntityToken gameEntityToken = ownActiveArea.GameEntityToken;
			int entityId = gameEntityToken.EntityId;
			RepairDialogTextIdsVO repairDialogTextIds = GameConfigurations.Instance.TextIdConfiguration.RepairDialogTextIds;
			string title = Localize.Text(repairDialogTextIds.TitleId);
			string description = Localize.Text(repairDialogTextIds.DescriptionId);
			string description2 = Localize.Text(repairDialogTextIds.CostTitleId);
			// Cost modifier from a balancing default; it scales the displayed cost rows and is
			// passed again to both CostChecker attempts.
			float costMod = GetCostMod();
			// Normal repair time is BuildDuration times GetTimeMod, so 3600 s × 0.5 gives 1800 s,
			// shown in short form on the first button.
			double duration = GetTimeMod() * BuildingVO.XmlNode.BuildDuration;
			BuildingItemXmlNodeVo xmlNode = BuildingVO.XmlNode;
			UnityEngine.Sprite icon = Singleton<SpriteProvider>.Instance.GetSprite("IcnRepair");
			double value = ownActiveArea.GetValue(101100064);
			string description3;
			UnityEngine.Sprite icon2;
			// The area value decides how the instant button is labelled. A duration of 1800
			// against 300 shows a gem cost with the instant icon, while 240 against 300 shows the
			// free text and free icon.
			if (duration > value)
			{
				Hashtable hashtable = new Hashtable();
				// The gem amount comes from the same BuildDuration × GetTimeMod product, computed
				// in float, and fills the {AMOUNT} placeholder of the localized text.
				hashtable.Add("{AMOUNT}", CostChecker.CalculatePremiumSkipCost((float)xmlNode.BuildDuration * GetTimeMod()));
				description3 = Localize.Text(repairDialogTextIds.GemCostId, hashtable);
				icon2 = Singleton<SpriteProvider>.Instance.GetSprite("IcnSkipInstant");
			}
			else
			{
				description3 = Localize.Text(repairDialogTextIds.FreeCostId);
				icon2 = Singleton<SpriteProvider>.Instance.GetSprite("IcnSkipFree");
			}
			// Cost rows come from the building's XML costs, scaled by costMod.
			List<CostEntryVO> costs = BuildingWidgetsVOFactory.GetCosts(xmlNode, true, costMod, -1);
			GenericEvent conformAction = CreateConfirmAction(entityId, xmlNode);
			GenericEvent skipAction = CreateSkipConfirmAction(entityId, BuildingVO.XmlID);
			// Button order is fixed: normal repair first, instant repair second.
			List<ConfirmationDialogButtonVO> buttons = new List<ConfirmationDialogButtonVO>(2)
			{
				new TwoLineWIconConfirmationButtonVO(Localize.Text(repairDialogTextIds.RepairNormalId), Localize.Duration(duration, LocalizeDurationOptions.Short), icon, conformAction),
				new TwoLineWIconConfirmationButtonVO(Localize.Text(repairDialogTextIds.RepairInstantId), description3, icon2, skipAction)
			};
			ConfirmationDialogVO vo = new BuildingCostConfirmDialogVO(title, description, buttons, costs, description2)
			{
				ShowCloseButton = true
			};
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "Repair"), vo), DialogPriority.ForceForeground);
		}

		/// <summary>
		/// Returns the instant-repair event, which asks CostChecker.AttemptBuildingSkip about the
		/// building's XmlID with the current cost and time modifiers. The request is built only
		/// inside CostChecker's callback, and BuildingVO.ID is read at that point.
		/// </summary>
		private GenericEvent CreateSkipConfirmAction(int areaEntityId, int nodeId)
		{
			return delegate
			{
				CostChecker.AttemptBuildingSkip(nodeId, delegate
				{
					RequestRepairBuildingNetwork dataObject = new RequestRepairBuildingNetwork
					{
						AreaId = areaEntityId,
						BuildingId = BuildingVO.ID
					};
					SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.RepairBuilding, dataObject, new LockConditionVO(GameLockBehaviourType.Lock));
					// The skip signal takes the own active area id read at callback time, not the
					// captured areaEntityId.
					SkipConstructionRequestSignal.Dispatch(GameEntityModel.OwnActiveArea.GameEntityToken.EntityId);
				}, GetCostMod(), GetTimeMod());
			};
		}

		/// <summary>
		/// Returns the normal-repair event, which passes the node's unscaled Costs and the cost
		/// modifier to CostChecker, with the area argument explicitly null.
		/// </summary>
		private GenericEvent CreateConfirmAction(int areaEntityId, BuildingItemXmlNodeVo buildingNode)
		{
			return delegate
			{
				CostChecker.Attempt(buildingNode.Costs, delegate
				{
					RequestRepairBuildingNetwork dataObject = new RequestRepairBuildingNetwork
					{
						AreaId = areaEntityId,
						BuildingId = BuildingVO.ID
					};
					SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.RepairBuilding, dataObject, new LockConditionVO(GameLockBehaviourType.Lock));
				}, GetCostMod(), (AreaEntity)null);
			};
		}

		private float GetCostMod()
		{
			return (float)BalancingXmlModel.GetPropertyItemVOById(101100114).DefaultValue;
		}

		private float GetTimeMod()
		{
			// Multiplies the own player's value by the duration speed modification of
			// GameEntityModel.ActiveArea, so 0.5 × 0.8 gives 0.4.
			return (float)GameEntityModel.OwnPlayer.GetValue(101100115) * ConstructionDuractionCalculator.CurrentBuildingDurationSpeedModification(GameEntityModel.ActiveArea);
		}
	}
}
