using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.outposts;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.nameplates.controller
{
	/// <summary>
	/// Receives the defence strength of an outpost on the current world map (asked for when its
	/// tile is selected and a hero defends it); its name plate is updated to show it.
	/// </summary>
	public class GetBattleStrengthOutpostNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthOutpostNetwork>
	{
		[Inject]
		public OutpostModel OutpostModel { private get; set; }

		[Inject]
		public ObjectNamePlateOutpostSignal ObjectNamePlateOutpostSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			OutpostVO outpost = OutpostModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.OutpostId);
			if (outpost != null)
			{
				outpost.BattleStrengthDefense = MessageObject.BattleStrengthDefense;
				ObjectNamePlateOutpostSignal.Dispatch(outpost, ObjectNamePlateSignalType.Update);
			}
		}
	}
}
