using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the progressbar of the queue item needs an update
	/// </summary>
	public class MilitaryRecruitingProgressBarUpdatedSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
	{
	}
}
