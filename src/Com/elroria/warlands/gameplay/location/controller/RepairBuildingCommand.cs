/*
 * Applies one server-sent building update to the area with the given id. It builds a fresh
 * BuildingVO from the balancing item for the XmlId and the server id, converts the status, and
 * then replaces either a fortification or a regular building in the area. It dispatches the
 * matching changed signal with the VO's token. A progress entry is dispatched before that signal,
 * but only when the injected UpdateProgressTracking flag is true.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class RepairBuildingCommand : Command
	{

		[Inject]
		public DataIBuildingViewNetwork ServerBuilding { get; set; }

		[Inject]
		public int AreaId { get; set; }

		[Inject]
		public bool UpdateProgressTracking { get; set; }

		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public FortificationChangedSignal FortificationChangedSignal { private get; set; }

		[Inject]
		public BuildingChangedSignal BuildingChangedSignal { private get; set; }

		[Inject]
		public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

		public override void Execute()
		{
			AreaEntity area = GameEntityModel.GetArea(AreaId);
			// A new VO is built from server data rather than changing the VO already stored in the
			// area.
			BuildingVO buildingVO = new BuildingVO(BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(ServerBuilding.XmlId), ServerBuilding.Id);
			buildingVO.BuildingStatus = BuildingStatusConverter.NetToLocal(ServerBuilding);
			if (ConstructionTypeMapper.IsFortification(buildingVO.XmlNode))
			{
				area.ChangeFortification(buildingVO);
				UpdateProgressEntry(area.KingdomType);
				FortificationChangedSignal.Dispatch(buildingVO.Token);
			}
			else
			{
				// Only non-fortification buildings get server coordinates; fortifications are
				// stored without them.
				buildingVO.ServerCoordinates = new IntVector2(ServerBuilding.X, ServerBuilding.Y);
				area.ChangeBuilding(buildingVO);
				UpdateProgressEntry(area.KingdomType);
				BuildingChangedSignal.Dispatch(buildingVO.Token);
			}
		}

		private void UpdateProgressEntry(KingdomType kingdomType)
		{
			if (UpdateProgressTracking)
			{
				// Uses the server's construction completion time in seconds together with the
				// area's kingdom type.
				UpdateProgressEntrySignal.Dispatch(ServerBuilding.ConstructionCompletionInSec, ProgressTrackingType.Building, kingdomType);
			}
		}
	}
}
