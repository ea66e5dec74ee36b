using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the user wants to remove the upgrade item from the upgrade queue after it has finished upgrading.
	/// </summary>
	public class RemoveFinishedUpgradeSlotSignal : Signal<KingdomType, MilitaryType, MilitaryProductionType>
	{
	}
}
