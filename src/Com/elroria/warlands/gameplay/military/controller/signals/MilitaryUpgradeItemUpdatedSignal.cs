using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when a certain item type should be updated
	/// </summary>
	public class MilitaryUpgradeItemUpdatedSignal : Signal<MilitaryType>
	{
	}
}
