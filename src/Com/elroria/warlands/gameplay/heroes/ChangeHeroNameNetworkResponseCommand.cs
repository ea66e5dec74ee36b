using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// An accepted rename gives the hero (its entity and its world map object) the new name; a
	/// refused one keeps the old. Either way the hero counts as updated, so the hero dialog shows
	/// the name that holds.
	/// </summary>
	public class ChangeHeroNameNetworkResponseCommand : AGameServerMessageCommand<ResponseChangeHeroNameNetwork>
	{
		[Inject]
		public IHeroModelReader HeroModel { private get; set; }

		[Inject]
		public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

		[Inject]
		public GameEntityUpdatedSignal GameEntityUpdatedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				HeroEntity hero = GameEntityModel.GetHero(MessageObject.HeroId);
				if (hero != null)
				{
					hero.Name = MessageObject.NewName;
				}
				HeroVO heroVO = HeroModel.FindWorldObject(MessageObject.HeroId);
				if (heroVO != null)
				{
					heroVO.Name = MessageObject.NewName;
					UpdateHeroNetworkSignal.Dispatch(heroVO);
				}
			}
			GameEntityUpdatedSignal.Dispatch(MessageObject.HeroId);
		}
	}
}
