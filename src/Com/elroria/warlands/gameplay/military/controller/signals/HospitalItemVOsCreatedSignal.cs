/*
 * Signal carrying a KingdomType together with a MilitaryProductionVO.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Shares its payload with MilitaryRecruitingItemVOsCreatedSignal, but as a separate type it
	/// has its own listeners.
	/// </summary>
	public class HospitalItemVOsCreatedSignal : Signal<KingdomType, MilitaryProductionVO>
	{
	}
}
