/*
 * Works out a gem price for repairing every damaged building in the player's own active area,
 * shows it in a spend confirmation dialog, and on OK passes that price to CostChecker, whose
 * callback sends a repair-all request to the server. Execute runs GetRepairAllCosts, which calls
 * InitValues for the per-building totals, and then opens the dialog. The price is kept in the
 * gemsCost field between Execute and the OK click, so the amount charged is the amount that was
 * shown. The area id, though, is read again when the request is built.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.shared.formulas;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Elroria.Core.Localization;
using elroria.warlands.gameplay.configuration;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class OpenRepairAllDialogCommand : Command
	{
		[Inject]
		public OpenDialogSignal OpenDialogSignal
		{
			private get;
			set;
		}

		[Inject]
		public IGameEntityModelReader GameEntityModelReader
		{
			private get;
			set;
		}

		[Inject]
		public BalancingXmlModel BalancingXmlModel
		{
			get;
			set;
		}

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal
		{
			get;
			set;
		}

		[Inject]
		public CostChecker CostChecker
		{
			private get;
			set;
		}

		/// <summary>
		/// Set once in Execute and read in OnOkClicked; the price is not recomputed when the button
		/// is pressed.
		/// </summary>
		private int gemsCost = 0;

		public OpenRepairAllDialogCommand()
		{
		}

		public override void Execute()
		{
			gemsCost = GetRepairAllCosts();
			OpenConfirmationDialog(gemsCost);
		}

		private void OpenConfirmationDialog(int gemsCost)
		{
			RepairAllDialogTextIdsVO repairAllDialogTextIdsVO = GameConfigurations.Instance.TextIdConfiguration.RepairAllDialogTextIdsVO;
			// The cancel button carries a null event, so choosing it starts nothing from this
			// command.
			ConfirmationDialogButtonVO cancelButton = new ConfirmationDialogButtonVO(Localize.Text(repairAllDialogTextIdsVO.CancelId), null, true);
			ConfirmationDialogButtonVO okButton = new ConfirmationDialogButtonVO(Localize.Text(repairAllDialogTextIdsVO.OkId), new GenericEvent(OnOkClicked), true);
			ConfirmationDialogVO vo = new SpendHCConfirmationDialogVO(Localize.Text(repairAllDialogTextIdsVO.Title), Localize.Text(repairAllDialogTextIdsVO.Description), (float)gemsCost, cancelButton, okButton);
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "repairAll"), vo), DialogPriority.ForceForeground);
		}

		private void OnOkClicked()
		{
			// RequestToSkipUpgradeConfirmed is passed as the callback, so the repair-all request
			// is only sent if CostChecker invokes it for the stored price.
			CostChecker.Attempt(gemsCost, 101100000, new GenericEvent(RequestToSkipUpgradeConfirmed), 1f);
		}

		private void RequestToSkipUpgradeConfirmed()
		{
			RequestRepairAllBuildingsNetwork dataObject = new RequestRepairAllBuildingsNetwork
			{
				AreaId = GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId
			};
			// Sent with IgnoreLock, while the single-building repair in OpenRepairDialogCommand
			// uses Lock.
			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.RepairAllBuildings, dataObject, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		/// <summary>
		/// Adds the resource skip cost to a time skip cost, caps the sum at a balancing maximum and
		/// rounds up to whole gems. With no damaged buildings, both the count and the summed
		/// duration are 0, so skipSeconds is 0.
		/// </summary>
		private int GetRepairAllCosts()
		{
			double skipResourceCosts = 0.0;
			int numOfBurningBuildings = 0;
			int sumOfBuildDuration = 0;
			InitValues(out skipResourceCosts, out numOfBurningBuildings, out sumOfBuildDuration);
			AreaEntity ownActiveArea = GameEntityModelReader.OwnActiveArea;
			double secondsPerBuilding = BalancingXmlModel.GetPropertyItemVOById(101100190).DefaultValue;
			double constructionSpeed = ownActiveArea.GetValue(101100035);
			double repairTimeFactor = ownActiveArea.GetValue(101100115);
			double secondsPerPremium = BalancingXmlModel.GetPropertyItemVOById(101100062).DefaultValue;
			double maxGems = BalancingXmlModel.GetPropertyItemVOById(101100195).DefaultValue;
			// Skip time is the smaller of two values: a per-building budget times the damaged
			// count, or the summed build duration divided by construction speed and multiplied by
			// the repair time factor. For example, 3 buildings × 600 = 1800, and 4000 / 2 × 0.5 =
			// 1000, so the result is 1000 seconds, rounded up.
			double skipSeconds = Math.Ceiling(Math.Min((double)numOfBurningBuildings * secondsPerBuilding, (double)sumOfBuildDuration / constructionSpeed * repairTimeFactor));
			double freeSkipSeconds = ownActiveArea.GetValue(101100064);
			double timeSkipCost = XmlFormulaImpl.buildingsHcSkipCost(skipSeconds, secondsPerPremium, freeSkipSeconds);
			// The cap applies to the whole sum, so resource and time costs together never exceed
			// maxGems.
			double totalCost = Math.Min(maxGems, skipResourceCosts + timeSkipCost);
			// Rounding up means any fraction costs a full gem, so 12.1 becomes 13.
			return (int)Math.Ceiling(totalCost);
		}

		/// <summary>
		/// Walks every construction in the own active area and skips those that are not damaged.
		/// For each damaged one it counts it, adds its BuildDuration, and converts each resource
		/// cost into a skip cost using that resource's balancing default value.
		/// </summary>
		private void InitValues(out double skipResourceCosts, out int numOfBurningBuildings, out int sumOfBuildDuration)
		{
			skipResourceCosts = 0.0;
			numOfBurningBuildings = 0;
			sumOfBuildDuration = 0;
			AreaEntity ownActiveArea = GameEntityModelReader.OwnActiveArea;
			List<BuildingVO> constructions = ownActiveArea.GetConstructions(ConstructionType.None);
			double repairCostFactor = ownActiveArea.GetValue(101100114);
			for (int i = 0; i < constructions.Count; i++)
			{
				BuildingVO buildingVO = constructions[i];
				if (!buildingVO.IsDamaged)
				{
					continue;
				}
				BuildingItemXmlNodeVo xmlNode = buildingVO.XmlNode;
				numOfBurningBuildings++;
				sumOfBuildDuration += xmlNode.BuildDuration;
				for (int j = 0; j < xmlNode.Costs.Count; j++)
				{
					BuildingCostXmlNodeVO buildingCostXmlNodeVO = xmlNode.Costs[j];
					// -1 marks cost entries whose PropertyID matches none of the four cases below;
					// such entries add nothing.
					int skipCostPropertyId = -1;
					switch (buildingCostXmlNodeVO.PropertyID)
					{
					case 101100003:
						skipCostPropertyId = 101100173;
						break;
					case 101100004:
						skipCostPropertyId = 101100174;
						break;
					case 101100148:
						skipCostPropertyId = 101100175;
						break;
					case 101100149:
						skipCostPropertyId = 101100176;
						break;
					}
					if (skipCostPropertyId != -1)
					{
						// Each cost amount is multiplied by the default value of its mapped
						// property, so an amount of 200 at 0.05 adds 10.
						skipResourceCosts += (double)buildingCostXmlNodeVO.Amount * BalancingXmlModel.GetPropertyItemVOById(skipCostPropertyId).DefaultValue;
					}
				}
			}
			// The area's repair cost factor scales the finished sum once, so a total of 10 with a
			// factor of 0.5 becomes 5.
			skipResourceCosts *= repairCostFactor;
		}
	}
}
