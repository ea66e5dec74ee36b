using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the player removes all queued items, regardless of local or CC
	/// </summary>
	public class RemoveAllMilitaryItemsSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
	{
	}
}
