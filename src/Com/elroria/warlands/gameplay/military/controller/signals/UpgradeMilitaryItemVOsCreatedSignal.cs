using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
	/// <summary>
	/// Dispatched when the upgrade itemVO has been created
	/// </summary>
	public class UpgradeMilitaryItemVOsCreatedSignal : Signal<MilitaryProductionVO, MilitaryProductionVO>
	{
	}
}
