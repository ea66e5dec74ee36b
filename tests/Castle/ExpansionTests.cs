using System.Linq;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.components.expansion;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.request;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using UnityEngine;
using Xunit;
using Command = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Castle
{
	public class ExpansionTests
	{
		/// <summary>
		/// An expansion bought in the build menu shows an arrow on each sector that may open next;
		/// the arrow's request reaches the stand-in and its reply runs; an accepted reply opens the
		/// half sector, adds its tower and lays the wall around the larger area.
		/// </summary>
		[Fact]
		public void AnExpansionArrowBuysItsHalfSectorAndTheWallGoesAroundIt()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Start(game);
				game.Get<UpdateFortificationSignal>().Dispatch(area, area);
				ExpansionGOManager expansions = Object.FindObjectOfType<LocationViewEntryPoint>().ExpansionGoManager;

				game.Get<ShowExpansionArrowsSignal>().Dispatch(4711);
				Assert.Equal(new[] { "(0, 1) Vertical", "(1, 0) Horizontal" }, expansions.Arrows.Select(a => a.SectorPosition + " " + a.ExpansionDirection).OrderBy(a => a));
				ExpansionArrowComponent down = expansions.Arrows.Single(a => a.ExpansionDirection == ExpansionDirection.Vertical);
				game.Get<AddExpansionRequestSignal>().Dispatch(down.SectorPosition, down.ExpansionDirection, 4711);
				game.Get<HideExpansionArrowsSignal>().Dispatch();
				Assert.Empty(expansions.Arrows);
				Castle.AwaitRequest(game, Command.BuyExpansion, "BuyExpansionResponseCommand");

				Castle.Reply(game, Command.BuyExpansion, new ResponseBuyExpansionNetwork
				{
					StatusCode = Castle.Ok, AreaId = area.GameEntityToken.EntityId,
					Expansion = Castle.Server(50, 102500023, 180, 200), Tower = Castle.Server(9011, Castle.Tower, 0, 0)
				});
				Assert.Equal(3, area.ExpansionAmount);
				Assert.True(area.IsExplored(new IntVector2(5, 35)));
				Assert.Equal(7, area.Towers.Count);
				Assert.Equal(5, area.Towers.Count(t => t.TileVos[0].IsCorner));
				Assert.Contains(area.Towers, t => t.TileVos[0].Column == 11 && t.TileVos[0].Row == 41);
				Assert.Equal(TileType.Gatehouse, area.GateVO.TileVos.Single().Type);
			}
		}
	}
}
