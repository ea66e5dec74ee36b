using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when one of the list items was clicked
	/// </summary>
	public class HandleMilitaryItemListElementClickSignal : Signal<KingdomType, int>
	{
	}
}
