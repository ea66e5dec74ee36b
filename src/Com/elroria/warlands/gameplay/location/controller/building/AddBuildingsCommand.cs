using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// Builds the server's buildings and decorations into the area at their coordinates.
	/// </summary>
	public class AddBuildingsCommand : Command
	{
		[Inject]
		public List<BuildingVO> Buildings { private get; set; }

		[Inject]
		public IAreaBuildingModel Area { private get; set; }

		public override void Execute()
		{
			foreach (BuildingVO building in Buildings)
			{
				Area.Build(building);
			}
		}
	}
}
