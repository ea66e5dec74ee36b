using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
	/// <summary>
	/// The full data of the player's own areas: each becomes the own castle of its kingdom in the
	/// castle registry (a castle known before is replaced), as the world map and the kingdom choice
	/// read the own castles from it.
	/// </summary>
	public class AreasFullInfoResponseCommand : AGameServerMessageCommand<ResponseAreasFullInfoNetwork>
	{
		[Inject]
		public CastleModel CastleModel { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModelReader { private get; set; }

		public override void HandleResponse()
		{
			foreach (DataIAreaFullDataViewNetwork area in MessageObject.Areas)
			{
				CastleVO castle = new CastleVO(area, TerrainDataModelReader);
				CastleModel.RemoveWorldObject(castle.KingdomType, castle.ID);
				CastleModel.AddWorldObject(castle);
			}
		}
	}
}
