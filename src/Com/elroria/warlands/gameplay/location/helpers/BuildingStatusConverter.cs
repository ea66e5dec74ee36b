using com.elroria.warlands.gameplay.location.enums;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;

namespace com.elroria.warlands.gameplay.location.helpers
{
	/// <summary>
	/// Turns a server building's construction state into the client's building status. A ready
	/// building that the server marks as damaged is burning; a building without a state is ready.
	/// </summary>
	public static class BuildingStatusConverter
	{
		public static BuildingStatus NetToLocal(DataIBuildingViewNetwork building)
		{
			DataConstructionStatusNetwork.DataConstructionStatusType state = building.BuildingState == null
				? DataConstructionStatusNetwork.DataConstructionStatusType.READY
				: building.BuildingState.Value;
			switch (state)
			{
				case DataConstructionStatusNetwork.DataConstructionStatusType.BUILD_IN_PROGRESS:
					return BuildingStatus.BuildInProgress;
				case DataConstructionStatusNetwork.DataConstructionStatusType.UPGRADE_IN_PROGRESS:
					return BuildingStatus.UpgradeInProgress;
				case DataConstructionStatusNetwork.DataConstructionStatusType.REPAIR_IN_PROGRESS:
					return BuildingStatus.RepairInProgress;
				case DataConstructionStatusNetwork.DataConstructionStatusType.DEMOLISH_IN_PROGRESS:
					return BuildingStatus.DemolishInProgress;
				case DataConstructionStatusNetwork.DataConstructionStatusType.DEMOLISHED:
					return BuildingStatus.Demolished;
				default:
					return building.IsDamaged ? BuildingStatus.Burning : BuildingStatus.Ready;
			}
		}
	}
}
