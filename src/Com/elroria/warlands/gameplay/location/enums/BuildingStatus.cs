/*
 * Building lifecycle states; Ready is zero, the default value.
 */
namespace com.elroria.warlands.gameplay.location.enums
{
	public enum BuildingStatus
	{
		Ready,
		BuildInProgress,
		UpgradeInProgress,
		DemolishInProgress,
		Demolished,
		RepairInProgress,
		Burning,
	}
}
