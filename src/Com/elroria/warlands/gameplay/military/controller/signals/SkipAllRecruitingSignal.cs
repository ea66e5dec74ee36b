using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the player wants to skip recruiting of all currently recruiting units/tools
	/// using premiumcurrency
	/// </summary>
	public class SkipAllRecruitingSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
	{
	}
}
