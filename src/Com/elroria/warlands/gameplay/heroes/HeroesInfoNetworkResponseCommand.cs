using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;

namespace com.elroria.warlands.gameplay.heroes
{
	/// <summary>
	/// The full view of the own heroes (name, skin, status, place, tool tier settings) puts each
	/// hero into the hero model, or updates the one there, wherever the player is; the hero dialogs
	/// read it from there.
	/// </summary>
	public class HeroesInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseHeroesInfoNetwork>
	{
		[Inject]
		public HeroModel HeroModel { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}
			foreach (DataIHeroNetwork hero in MessageObject.Heroes)
			{
				HeroVO heroVO = HeroModel.FindWorldObject(hero.EntityId);
				bool known = heroVO != null;
				heroVO = heroVO ?? new HeroVO(hero.EntityId);
				heroVO.Update(hero, TerrainDataModel.ConvertToGameCoordinate(hero.Position).Position);
				heroVO.IsOwn = GameEntityModel.OwnPlayer != null && hero.OwnerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId;
				if (!known)
				{
					HeroModel.AddWorldObject(heroVO);
				}
			}
		}
	}
}
