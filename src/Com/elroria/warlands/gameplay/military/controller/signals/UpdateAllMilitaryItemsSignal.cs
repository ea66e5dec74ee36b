using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the player wants to update the recruiting and upgrade amount of all items of a type.
	/// This signal is called if the player has pressed the max button for trashing or updating
	/// </summary>
	public class UpdateAllMilitaryItemsSignal : Signal<KingdomType, MilitaryType, MilitaryProductionType>
	{
	}
}
