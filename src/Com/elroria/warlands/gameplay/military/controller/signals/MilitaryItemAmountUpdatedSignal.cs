using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when a certain unit/tool type amount is updated
	/// </summary>
	public class MilitaryItemAmountUpdatedSignal : Signal<KingdomType, MilitaryType, int, int>
	{
	}
}
