using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.view.fortification.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// Lays the moat, when the area has one, one cell outside the wall ring: a corner piece outside
    /// each corner tile that the tile factory laid out (the keep's corner is the top one, the first
    /// tower's the right one, the last tower's the left one; a tower reached down the east wall is an
    /// outer corner, one reached along a south wall an inner one) and straight pieces, one a cell,
    /// between them. Guessed layout: the moat is one cell wide and touches the wall.
    /// </summary>
    public class MoatModifier : AGridModifier
    {
        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            if (fortificationModel.MoatVO == null)
                return;
            var corners = new List<FortificationTileVO>();
            foreach (var tileVo in tileVos)
            {
                if (tileVo.IsCorner)
                    corners.Add(tileVo);
            }
            var moatCorners = new List<MoatVO>();
            for (int i = 0; i < corners.Count; i++)
            {
                var corner = corners[i];
                int column = corner.Column == -1 ? -2 : corner.Column + 2;
                int row = corner.Row == -1 ? -2 : corner.Row + 2;
                TileType type = i == 0 ? TileType.MoatCornerTop
                    : i == 1 ? TileType.MoatCornerRight
                    : i == corners.Count - 1 ? TileType.MoatCornerLeft
                    : corners[i - 1].Column == corner.Column ? TileType.MoatCornerOuter : TileType.MoatCornerInner;
                moatCorners.Add(new MoatVO(column, row, type));
            }
            for (int i = 0; i < moatCorners.Count; i++)
            {
                var from = moatCorners[i];
                var to = moatCorners[(i + 1) % moatCorners.Count];
                tileVos.Add(from);
                if (from.Row == to.Row)
                {
                    TileType type = from.Row == -2 ? TileType.MoatNorth : TileType.MoatSouth;
                    for (int column = System.Math.Min(from.Column, to.Column) + 1; column < System.Math.Max(from.Column, to.Column); column++)
                        tileVos.Add(new MoatVO(column, from.Row, type));
                }
                else
                {
                    TileType type = from.Column == -2 ? TileType.MoatWest : TileType.MoatEast;
                    for (int row = System.Math.Min(from.Row, to.Row) + 1; row < System.Math.Max(from.Row, to.Row); row++)
                        tileVos.Add(new MoatVO(from.Column, row, type));
                }
            }
        }
    }
}
