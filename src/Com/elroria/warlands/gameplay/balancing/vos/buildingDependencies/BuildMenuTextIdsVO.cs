using System;

namespace com.elroria.warlands.gameplay.balancing.vos.buildingDependencies
{
	/// <summary>
	/// The text ids of the build menu's category tabs.
	/// </summary>
	[Serializable]
	public class BuildMenuTextIdsVO
	{
		public string ProductionTabTextId = "buildmenu_tab_production";
		public string CivilTabTextId = "buildmenu_tab_civil";
		public string MilitaryTabTextId = "buildmenu_tab_military";
		public string DecorationTabTexttId = "buildmenu_tab_decoration";
		public string ExpansionTextId = "buildmenu_tab_expansion";
	}
}
