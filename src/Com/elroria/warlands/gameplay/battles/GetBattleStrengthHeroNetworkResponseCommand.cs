using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;

namespace com.elroria.warlands.gameplay.battles
{
	/// <summary>
	/// Receives a hero's battle strength: an own hero's entity gets its total attack and defence
	/// power, the hero on the current world map its strengths and loot; then the hero dialog and
	/// the battle overview are told which hero changed.
	/// </summary>
	public class GetBattleStrengthHeroNetworkResponseCommand : AGameServerMessageCommand<ResponseGetBattleStrengthHeroNetwork>
	{
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			HeroEntity heroEntity = GameEntityModel.GetHero(MessageObject.HeroId);
			if (heroEntity != null)
			{
				heroEntity.TotalAttackPower = MessageObject.BattleStrengthAttack;
				heroEntity.TotalDefensePower = MessageObject.BattleStrengthDefense;
			}

			HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, MessageObject.HeroId);
			if (hero != null)
			{
				hero.StrengthAttack = MessageObject.BattleStrengthAttack;
				hero.StrengthDefense = MessageObject.BattleStrengthDefense;
				hero.Loot = MessageObject.Loot;
			}

			HeroBattleStrengthUpdatedSignal.Dispatch(MessageObject.HeroId);
		}
	}
}
