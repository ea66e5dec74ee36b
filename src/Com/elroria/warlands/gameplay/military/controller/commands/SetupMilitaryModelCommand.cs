using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.gameplay.progressTracking.vos;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// Fills one queue of the military production model with the server's slots: the first slot
	/// is the running order, whose remaining time goes to progress tracking (the HUD production
	/// panel shows it); the selected slot stays selected while it exists, else the first one is.
	/// The queue and progress views are then told that the queue changed.
	/// </summary>
	public class SetupMilitaryModelCommand : Command
	{
		[Inject]
		public SetupMilitaryModelVO SetupMilitaryModelVO { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

		[Inject]
		public MilitaryRecruitingQueueUpdatedSignal MilitaryRecruitingQueueUpdatedSignal { private get; set; }

		[Inject]
		public MilitaryRecruitingProgressBarUpdatedSignal MilitaryRecruitingProgressBarUpdatedSignal { private get; set; }

		public override void Execute()
		{
			var vo = SetupMilitaryModelVO;
			if (vo.AvailableSlots >= 0)
			{
				MilitaryProductionModel.SetAvailableRecruitingSlotAmount(vo.KingdomType, vo.AvailableSlots, vo.MilitaryProductionType, vo.MilitaryType);
			}
			int selectedSlotId = MilitaryProductionModel.GetSelectedRecruitingItemSlotId(vo.KingdomType, vo.MilitaryProductionType, vo.MilitaryType);
			MilitaryProductionModel.RemoveAllProductionVOs(vo.KingdomType, vo.MilitaryProductionType, vo.MilitaryType);

			ProgressTrackingType trackingType = GetTrackingType(vo.MilitaryProductionType, vo.MilitaryType);
			List<DataIMilitaryProductionSlotNetwork> slots = vo.Slots ?? new List<DataIMilitaryProductionSlotNetwork>();
			for (int i = 0; i < slots.Count; i++)
			{
				DataIMilitaryProductionSlotNetwork slot = slots[i];
				ItemXmlNodeVO item = BalancingXmlModel.GetItemVO(slot.XmlId);
				MilitaryProductionModel.AddRecruitingSlotVO(vo.KingdomType, new RecruitingSlotVO
				{
					ProcessId = slot.ProcessId,
					UnitXmlId = slot.XmlId,
					Name = item != null ? item.Name : string.Empty,
					TotalAmount = slot.TotalAmount,
					// Units come one after the other, so the share of the time left is the share
					// of the units still to come.
					RemainingAmount = slot.TimeTotal > 0 ? slot.TotalAmount * (float)slot.TimeLeft / slot.TimeTotal : slot.TotalAmount,
					DoublingFactor = GetDoublingFactor(slot.DoubleState),
					ProgressTrackingReader = new ProgressTrackingVO(slot.TimeLeft, trackingType, vo.KingdomType)
				}, vo.MilitaryProductionType, vo.MilitaryType);
			}
			// Tracked once the queue holds the order, as the production panel reads the queue.
			UpdateProgressEntrySignal.Dispatch(slots.Count > 0 ? slots[0].TimeLeft : 0, trackingType, vo.KingdomType);
			if (slots.Count > 0)
			{
				MilitaryProductionModel.GetRecruitingSlotVO(vo.KingdomType, 0, vo.MilitaryProductionType, vo.MilitaryType).ProgressTrackingReader = ProgressTrackingModel.GetProgress(trackingType, vo.KingdomType);
			}
			if (slots.Count > 0)
			{
				MilitaryProductionModel.SetSelectedRecruitingItemSlotId(vo.KingdomType, selectedSlotId >= 0 && selectedSlotId < slots.Count ? selectedSlotId : 0, vo.MilitaryProductionType, vo.MilitaryType);
			}

			MilitaryRecruitingQueueUpdatedSignal.Dispatch(vo.MilitaryProductionType, vo.MilitaryType, vo.KingdomType);
			MilitaryRecruitingProgressBarUpdatedSignal.Dispatch(vo.KingdomType, vo.MilitaryProductionType, vo.MilitaryType);
		}

		private static ProgressTrackingType GetTrackingType(MilitaryProductionType militaryProductionType, MilitaryType militaryType)
		{
			if (militaryProductionType == MilitaryProductionType.Healing)
			{
				return ProgressTrackingType.HealSoldier;
			}
			return militaryType == MilitaryType.Tool ? ProgressTrackingType.RecruitTool : ProgressTrackingType.RecruitSoldier;
		}

		/// <summary>
		/// How many units an ordered unit gives: 1 for a normal order, doubled with each level, so
		/// 8 at the third (the HUD offers no doubling then).
		/// </summary>
		private static int GetDoublingFactor(DataMilitaryProductionSlotStateNetwork state)
		{
			int doublings = state == null ? 0 : DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType.NORMAL - state.Value;
			return 1 << doublings;
		}
	}
}
