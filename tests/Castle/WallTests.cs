using System.Linq;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using UnityEngine;
using Xunit;

namespace Tests.Castle
{
	public class WallTests
	{
		/// <summary>
		/// The layout that every castle entry asks for, of the stand-in's home area: around the one
		/// full sector (20 by 20 cells) the keep's corner and three corner towers, the other three
		/// towers halfway along the sides, the gatehouse on the east side with the wall opened for
		/// it; the castle then shows the tiles.
		/// </summary>
		[Fact]
		public void TheWallIsLaidOutAroundTheExploredAreaFromTheFortifications()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);

				Assert.Equal(new[] { "Tower(21,-1) corner", "Tower(21,21) corner", "Tower(-1,21) corner", "Tower(10,-1)", "Tower(10,21)", "Tower(-1,10)" },
					area.TowersSorted.Select(t => Describe(t.TileVos.Single()) + (t.TileVos[0].IsCorner ? " corner" : "")));
				Assert.Equal("Keep(-8,-18)", Describe(area.KeepVO.TileVos.Single()));
				FortificationTileVO gate = area.GateVO.TileVos.Single();
				Assert.Equal("Gatehouse(21,8)", Describe(gate));
				Assert.DoesNotContain(area.WallVO.TileVos, wall => wall.Column == 21 && wall.Position.y < gate.Position.y + gate.Size.y && gate.Position.y < wall.Position.y + wall.Size.y);
				Assert.Contains(area.WallVO.TileVos, wall => wall.Type == TileType.WallEast && wall.Row == 7);
				Assert.Equal(area.GateVO, area.GetConstruction(gate.Position));

				var fortification = Object.FindObjectOfType<LocationViewEntryPoint>().FortificationGoManager;
				Assert.NotNull(fortification.GetFirstFortificationGO(area.WallVO.Token));
			}
		}

		static string Describe(FortificationTileVO tile)
		{
			return tile.Type + "(" + tile.Column + "," + tile.Row + ")";
		}
	}
}
