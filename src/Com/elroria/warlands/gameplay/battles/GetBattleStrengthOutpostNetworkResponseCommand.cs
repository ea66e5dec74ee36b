using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.outposts;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Receives the defence strength of an outpost (of the hero that holds it): the outpost on
	/// the world map keeps it and its name plate is updated.
	/// </summary>
	public class GetBattleStrengthOutpostNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthOutpostNetwork>
	{
		[Inject]
		public OutpostModel OutpostModel { private get; set; }

		[Inject]
		public ObjectNamePlateOutpostSignal ObjectNamePlateOutpostSignal { private get; set; }

		public override void HandleResponse()
		{
			OutpostVO outpost = OutpostModel.FindWorldObject(MessageObject.OutpostId);
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK && outpost != null)
			{
				outpost.BattleStrengthDefense = MessageObject.BattleStrengthDefense;
				ObjectNamePlateOutpostSignal.Dispatch(outpost, ObjectNamePlateSignalType.Update);
			}
		}
	}
}
