/*
 * Alliance info tabs with fixed values; None is -1, and no tab uses 2.
 */
namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
	public enum AllianceTabType
	{
		None = -1,
		OverviewForMembers = 0,
		OverviewForBeholders = 1,
		Management = 3,
		Storage = 4,
		Research = 5,
		Help = 6
	}
}
