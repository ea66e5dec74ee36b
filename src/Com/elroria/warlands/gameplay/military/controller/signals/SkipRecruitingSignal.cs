using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when a certain military unit/tool should be skipped using premiumcurrency to finish the
	/// recruiting timer
	/// </summary>
	public class SkipRecruitingSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
	{
	}
}
