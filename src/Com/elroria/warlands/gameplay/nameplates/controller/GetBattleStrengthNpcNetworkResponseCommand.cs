using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.nameplates.controller
{
	/// <summary>
	/// Receives the defence strength of a villain or boss monster on the current world map (asked
	/// for when its tile is selected); its name plate shows it.
	/// </summary>
	public class GetBattleStrengthNpcNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthNpcNetwork>
	{
		[Inject]
		public VillainModel VillainModel { private get; set; }

		[Inject]
		public BossMonsterModel BossMonsterModel { private get; set; }

		[Inject]
		public NpcBattleStrengthUpdatedSignal NpcBattleStrengthUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			AWorldmapModel<NpcVO> model = MessageObject.EntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER ? (AWorldmapModel<NpcVO>)BossMonsterModel : VillainModel;
			NpcVO npc = model.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.NpcId);
			if (npc != null)
			{
				npc.BattleStrengthDefense = MessageObject.BattleStrengthDefense;
				NpcBattleStrengthUpdatedSignal.Dispatch(npc);
			}
		}
	}
}
