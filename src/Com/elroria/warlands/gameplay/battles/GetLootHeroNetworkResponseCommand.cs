using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Receives the loot a hero carries: the hero on the current world map keeps it and the
	/// battle overview is told which hero changed.
	/// </summary>
	public class GetLootHeroNetworkResponseCommand : AGameServerMessageCommand<ResponseGetLootHeroNetwork>
	{
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public HeroBattleLootUpdatedSignal HeroBattleLootUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.HeroId);
			if (hero != null)
			{
				hero.Loot = MessageObject.Loot;
			}

			HeroBattleLootUpdatedSignal.Dispatch(MessageObject.HeroId);
		}
	}
}
