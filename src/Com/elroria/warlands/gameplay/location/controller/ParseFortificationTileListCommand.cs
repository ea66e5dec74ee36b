/*
 * Sorts a flat list of fortification tiles into the area's moat, wall, gate and keep VOs. Each
 * part's tile list is cleared first, so running the command again replaces the tiles instead of
 * adding to them. Tiles are then routed by type, and finally the wall takes its position from its
 * middle tile.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller
{
	public class ParseFortificationTileListCommand : Command
	{
		[Inject]
		public IList<FortificationTileVO> TileVos
		{
			private get;
			set;
		}

		[Inject]
		public IAreaFortificationModel FortificationModel
		{
			private get;
			set;
		}

		public override void Execute()
		{
			FortificationBuildingVO moatVO = FortificationModel.MoatVO;
			FortificationBuildingVO wallVO = FortificationModel.WallVO;
			FortificationBuildingVO gateVO = FortificationModel.GateVO;
			FortificationBuildingVO keepVO = FortificationModel.KeepVO;
			// The moat is the only part checked for null before clearing.
			if (moatVO != null)
			{
				moatVO.TileVos.Clear();
			}
			wallVO.TileVos.Clear();
			gateVO.TileVos.Clear();
			keepVO.TileVos.Clear();
			foreach (FortificationTileVO tileVO in TileVos)
			{
				// Tile types not listed below match no case and are left out of every VO.
				switch (tileVO.Type)
				{
				case TileType.MoatNorth:
				case TileType.MoatEast:
				case TileType.MoatSouth:
				case TileType.MoatWest:
				case TileType.MoatCornerTop:
				case TileType.MoatCornerInner:
				case TileType.MoatCornerOuter:
				case TileType.MoatCornerLeft:
				case TileType.MoatCornerRight:
					moatVO.AppendTileVO(tileVO);
					break;
				case TileType.WallNorth:
				case TileType.WallEast:
				case TileType.WallSouth:
				case TileType.WallWest:
				case TileType.WallNorth4:
				case TileType.WallEast4:
				case TileType.WallSouth4:
				case TileType.WallWest4:
					wallVO.AppendTileVO(tileVO);
					break;
				// A bridge tile both joins the moat's tiles and sets the moat's position.
				case TileType.MoatBridge:
					moatVO.AppendTileVO(tileVO);
					moatVO.SetPositionFromTileVO(tileVO);
					break;
				case TileType.Gatehouse:
					gateVO.SetTileVO(tileVO);
					break;
				case TileType.Keep:
					keepVO.SetTileVO(tileVO);
					break;
				}
			}
			// The middle tile is index Count / 2, so 9 wall tiles give index 4, and so do 8.
			wallVO.SetPositionFromTileVO(wallVO.TileVos[wallVO.TileVos.Count / 2]);
		}
	}
}
