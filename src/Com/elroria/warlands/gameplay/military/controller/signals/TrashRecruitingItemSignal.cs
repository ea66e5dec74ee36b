using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when you trash a certain military type to speed up recruiting
	/// </summary>
	public class TrashRecruitingItemSignal : Signal<KingdomType, MilitaryType, int>
	{
	}
}
