using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the user wants to unlock a recruiting slot
	/// </summary>
	public class UnlockMilitarySlotSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
	{
	}
}
