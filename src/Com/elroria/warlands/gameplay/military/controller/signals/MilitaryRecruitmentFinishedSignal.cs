using strange.extensions.signal.impl;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when a military item has been recruited. Clients can listen for this signal to handle stuff like
	/// increasing the unit counter when a military item hast been recruited
	/// </summary>
	public class MilitaryRecruitmentFinishedSignal : Signal<KingdomType>
	{
	}
}
