using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the player clicks a slot in the queue. This can mean different things, 
	/// depending on the state of the slot.
	/// </summary>
	public class HandleQueuedMilitarySlotClickSignal : Signal<KingdomType, int, MilitaryProductionType, MilitaryType>
	{
	}
}
