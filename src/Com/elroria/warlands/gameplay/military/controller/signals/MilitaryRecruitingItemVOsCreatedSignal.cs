using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when recruiting ItemVOs have been created
	/// with the incoming SetupMilitaryModelVO
	/// </summary>
	public class MilitaryRecruitingItemVOsCreatedSignal : Signal<KingdomType, MilitaryProductionVO>
	{
	}
}
