using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// Puts the server's fortifications (keep, wall, gate, towers, moat) into the area.
	/// </summary>
	public class AddFortificationsCommand : Command
	{
		[Inject]
		public List<BuildingVO> Fortifications { private get; set; }

		[Inject]
		public IAreaFortificationModel Area { private get; set; }

		public override void Execute()
		{
			Area.AddFortifications(Fortifications);
		}
	}
}
