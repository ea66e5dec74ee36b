using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// Opens the area's sectors of the server's expansions, in the list's order.
	/// </summary>
	public class AddExpansionsCommand : Command
	{
		[Inject]
		public List<ExpansionVO> Expansions { private get; set; }

		[Inject]
		public IAreaExpansionModel Area { private get; set; }

		public override void Execute()
		{
			foreach (ExpansionVO expansion in Expansions)
			{
				Area.Expand(expansion);
			}
		}
	}
}
