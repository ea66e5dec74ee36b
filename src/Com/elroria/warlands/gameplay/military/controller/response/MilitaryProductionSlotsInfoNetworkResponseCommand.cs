/*
 * Turns one slots-info reply into three model setups for the kingdom of the reply's area: soldier
 * recruiting, tool recruiting and soldier healing, each with its own slot amount and slot list.
 * Every setup is sent as a SetupMilitaryModelSignal, so the model work is done by that signal's
 * handler.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// The whole military production of an area (its recruiting, tool and healing queues with
	/// their slot amounts): each queue of the area's kingdom is set up from it.
	/// </summary>
	public class MilitaryProductionSlotsInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseMilitaryProductionSlotsInfoNetwork>
	{
		[Inject]
		public SetupMilitaryModelSignal SetupMilitaryModelSignal { private get; set; }

		public override void HandleResponse()
		{
			AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
			DataIAreaMilitaryProductionViewNetwork production = MessageObject.MilitaryProduction;
			// A failed status, an unknown area or a missing production block drops the whole
			// reply, so no queue is set up partly.
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || area == null || production == null)
			{
				return;
			}
			Setup(area, MilitaryProductionType.Recruiting, MilitaryType.Soldier, production.AvailableRecruitingSlots, production.RecruitingSlots);
			Setup(area, MilitaryProductionType.Recruiting, MilitaryType.Tool, production.AvailableToolProductionSlots, production.ToolProductionSlots);
			// Healing is set up only for soldiers; this reply gives no tool healing queue.
			Setup(area, MilitaryProductionType.Healing, MilitaryType.Soldier, production.AvailableHealingSlots, production.HealingSlots);
		}

		private void Setup(AreaEntity area, MilitaryProductionType militaryProductionType, MilitaryType militaryType, int availableSlots, List<DataIMilitaryProductionSlotNetwork> slots)
		{
			// Unlike the production update reply, which passes -1 for AvailableSlots, this carries
			// the server's slot amount.
			SetupMilitaryModelSignal.Dispatch(new SetupMilitaryModelVO
			{
				KingdomType = area.KingdomType,
				MilitaryProductionType = militaryProductionType,
				MilitaryType = militaryType,
				AvailableSlots = availableSlots,
				Slots = slots
			});
		}
	}
}
