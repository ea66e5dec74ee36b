using System;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.view.signals
{
	/// <summary>
	/// Places a new building in an area; the callback gets whether the castle has room for it.
	/// </summary>
	public class LocationPlaceBuildingSignal : Signal<BuildingVO, AreaEntity, Action<bool>>
	{
	}
}
