using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.nameplates.controller
{
	/// <summary>
	/// Receives the defence strength of a castle on the current world map (asked for when its tile
	/// is selected); its name plate shows it.
	/// </summary>
	public class GetBattleStrengthAreaNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthAreaNetwork>
	{
		[Inject]
		public CastleModel CastleModel { private get; set; }

		[Inject]
		public CastleBattleStrengthUpdatedSignal CastleBattleStrengthUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			CastleVO castle = CastleModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.AreaId);
			if (castle != null)
			{
				castle.UpdateBattleStrength(MessageObject);
				CastleBattleStrengthUpdatedSignal.Dispatch(castle);
			}
		}
	}
}
