/*
 * Uses the model's queue and slot count to decide what a click on a queue slot does. A slot
 * holding an order becomes the selected slot, and the queue and progress bar views are told. An
 * empty slot at or past the available slot count dispatches UnlockMilitarySlotSignal, which the
 * config binds to UnlockMilitarySlotCommand. An empty slot below that count does nothing.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	/// <summary>
	/// A slot of the queue was clicked: a slot holding an order becomes the selected one (the
	/// queue shows its progress); a slot past those the player has asks to unlock one more.
	/// </summary>
	public class HandleQueuedMilitarySlotClickCommand : Command
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public int SlotId { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryRecruitingQueueUpdatedSignal MilitaryRecruitingQueueUpdatedSignal { private get; set; }

		[Inject]
		public MilitaryRecruitingProgressBarUpdatedSignal MilitaryRecruitingProgressBarUpdatedSignal { private get; set; }

		[Inject]
		public UnlockMilitarySlotSignal UnlockMilitarySlotSignal { private get; set; }

		public override void Execute()
		{
			// The slot id is the position in the queue; position 0 is the running order, as the
			// other commands read it.
			if (MilitaryProductionModel.GetRecruitingSlotVO(KingdomType, SlotId, MilitaryProductionType, MilitaryType) != null)
			{
				// The selection is stored first, so both signals below report the new selection.
				MilitaryProductionModel.SetSelectedRecruitingItemSlotId(KingdomType, SlotId, MilitaryProductionType, MilitaryType);
				MilitaryRecruitingQueueUpdatedSignal.Dispatch(MilitaryProductionType, MilitaryType, KingdomType);
				MilitaryRecruitingProgressBarUpdatedSignal.Dispatch(KingdomType, MilitaryProductionType, MilitaryType);
			}
			else if (SlotId >= MilitaryProductionModel.GetAvailableRecruitingSlotAmount(KingdomType, MilitaryProductionType, MilitaryType))
			{
				// Example: with 3 available slots and orders in slots 0 and 1, a click on slot 2
				// does nothing, while a click on slot 3 or 4 asks for an unlock.
				UnlockMilitarySlotSignal.Dispatch(KingdomType, MilitaryProductionType, MilitaryType);
			}
		}
	}
}
