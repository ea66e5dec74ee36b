using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Receives a castle's defence strength: the castle on the world map keeps it and its name
	/// plate shows it.
	/// </summary>
	public class GetBattleStrengthAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthAreaNetwork>
	{
		[Inject]
		public CastleModel CastleModel { private get; set; }

		[Inject]
		public CastleBattleStrengthUpdatedSignal CastleBattleStrengthUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			CastleVO castle = CastleModel.FindWorldObject(MessageObject.AreaId);
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK && castle != null)
			{
				castle.UpdateBattleStrength(MessageObject);
				CastleBattleStrengthUpdatedSignal.Dispatch(castle);
			}
		}
	}
}
