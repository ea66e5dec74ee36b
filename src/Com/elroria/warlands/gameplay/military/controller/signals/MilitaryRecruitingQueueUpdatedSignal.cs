using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the queue has been updated, so that the queue view can
	/// be updated
	/// </summary>
	public class MilitaryRecruitingQueueUpdatedSignal : Signal<MilitaryProductionType, MilitaryType, KingdomType>
	{
	}
}
