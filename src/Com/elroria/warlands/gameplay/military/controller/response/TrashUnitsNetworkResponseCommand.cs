using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;

namespace com.elroria.warlands.gameplay.military.controller.response
{
	/// <summary>
	/// Dismissed wounded units: the area's inventory comes with the reply's entity updates (the
	/// hospital list follows it); the recruit lock that the request took is given back.
	/// </summary>
	public class TrashUnitsNetworkResponseCommand : AGameServerMessageCommand<ResponseTrashUnitsNetwork>
	{
		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		public override void HandleResponse()
		{
			CustomLockSignal.Dispatch(CustomLockReason.MilitaryRecruit, MilitaryCustomLockConstants.Trash, false);
		}
	}
}
