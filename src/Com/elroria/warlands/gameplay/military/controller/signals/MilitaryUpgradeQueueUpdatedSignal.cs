using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the upgrade queue has been updated, so that the upgrade queue 
	/// view can be updated
	/// </summary>
	public class MilitaryUpgradeQueueUpdatedSignal : Signal<MilitaryType>
	{
	}
}
