using System;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	/// <summary>
	/// Puts a new building on the first free explored place of the area (row by row from the
	/// grid's origin) and starts the placement mode there; the callback is told whether the castle
	/// had room for it.
	/// </summary>
	public class PlaceBuildingCommand : Command
	{
		[Inject]
		public BuildingVO Building { private get; set; }

		[Inject]
		public AreaEntity Area { private get; set; }

		[Inject]
		public Action<bool> Callback { private get; set; }

		[Inject]
		public StartPlaceMentModeSignal StartPlaceMentModeSignal { private get; set; }

		public override void Execute()
		{
			LocationViewConfiguration config = GameConfigurations.Instance.LocationViewConfiguration;
			int extent = config.MaximumExpansions * config.ExpansionSizeLong;
			for (int y = 0; y < extent; y++)
			{
				for (int x = 0; x < extent; x++)
				{
					var position = new IntVector2(x, y);
					if (Area.IsExplored(position) && Area.CanPlaceBuilding(Building, position))
					{
						Building.Coordinates = position;
						StartPlaceMentModeSignal.Dispatch(Building);
						Callback(true);
						return;
					}
				}
			}
			Callback(false);
		}
	}
}
