using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using SilentOrbit.ProtocolBuffers;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	/// <summary>
	/// A reply to a building job of an area (upgrade, wall upgrade, demolish, repair, repair all,
	/// construction skip, minute skip, resource clicks, a finished construction): an accepted one carries the area's id and
	/// the buildings it changed, one or a list, each of which goes through the area's building update
	/// (RepairBuildingSignal, with its progress entry). The entity updates that every reply carries
	/// (costs, resources) are applied by the base.
	/// </summary>
	public class AreaBuildingsResponseCommand<T> : AGameServerMessageCommand<T> where T : class, IProtoBuf, new()
	{
		private static readonly PropertyInfo AreaIdProperty = typeof(T).GetProperty("AreaId", typeof(int));

		[Inject]
		public RepairBuildingSignal RepairBuildingSignal { private get; set; }

		public override void HandleResponse()
		{
			var status = (DataStatusCodeNetwork)typeof(T).GetProperty("StatusCode").GetValue(MessageObject);
			if (status.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || AreaIdProperty == null)
				return;
			int areaId = (int)AreaIdProperty.GetValue(MessageObject);
			foreach (PropertyInfo property in typeof(T).GetProperties())
			{
				object value = property.GetValue(MessageObject);
				if (value is DataIBuildingViewNetwork)
					RepairBuildingSignal.Dispatch((DataIBuildingViewNetwork)value, areaId, true);
				else if (value is List<DataIBuildingViewNetwork>)
					((List<DataIBuildingViewNetwork>)value).ForEach(building => RepairBuildingSignal.Dispatch(building, areaId, true));
			}
		}
	}
}
