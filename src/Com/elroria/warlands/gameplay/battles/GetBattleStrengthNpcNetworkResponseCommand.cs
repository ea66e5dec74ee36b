using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Receives the defence strength of a villain or a boss monster: the NPC on the world map
	/// keeps it and its name plate shows it.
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
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.EntityType == null)
			{
				return;
			}
			NpcVO npc = MessageObject.EntityType.Value == DataEntityTypeNetwork.DataEntityTypeType.BOSS_MONSTER
				? BossMonsterModel.FindWorldObject(MessageObject.NpcId)
				: VillainModel.FindWorldObject(MessageObject.NpcId);
			if (npc != null)
			{
				npc.BattleStrengthDefense = MessageObject.BattleStrengthDefense;
				NpcBattleStrengthUpdatedSignal.Dispatch(npc);
			}
		}
	}
}
