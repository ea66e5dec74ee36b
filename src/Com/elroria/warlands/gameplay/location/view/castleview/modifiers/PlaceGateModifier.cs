using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// Opens the wall for the gatehouse: the walls were laid along the whole side, through the
    /// gate's slot, so each wall piece that overlaps the gatehouse is taken out and the cells of it
    /// beside the gatehouse get one-cell pieces of the same side. Guessed: nothing else changes.
    /// </summary>
    public class PlaceGateModifier : AGridModifier
    {
        private static readonly Dictionary<TileType, TileType> SmallWallTypes = new Dictionary<TileType, TileType>
        {
            { TileType.WallNorth4, TileType.WallNorth }, { TileType.WallNorth, TileType.WallNorth },
            { TileType.WallEast4, TileType.WallEast }, { TileType.WallEast, TileType.WallEast },
            { TileType.WallSouth4, TileType.WallSouth }, { TileType.WallSouth, TileType.WallSouth },
            { TileType.WallWest4, TileType.WallWest }, { TileType.WallWest, TileType.WallWest }
        };

        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            FortificationTileVO gate = null;
            foreach (var tileVo in tileVos)
            {
                if (tileVo.Type == TileType.Gatehouse)
                    gate = tileVo;
            }
            if (gate == null)
                return;
            for (int i = tileVos.Count - 1; i >= 0; i--)
            {
                var wall = tileVos[i];
                TileType smallType;
                if (!SmallWallTypes.TryGetValue(wall.Type, out smallType) || !Overlaps(wall.Position, wall.Size, gate.Position, gate.Size))
                    continue;
                tileVos.RemoveAt(i);
                // North and south pieces run along the columns, east and west ones along the rows.
                bool alongColumns = smallType == TileType.WallNorth || smallType == TileType.WallSouth;
                int length = alongColumns ? wall.Size.x : wall.Size.y;
                for (int step = 0; step < length; step++)
                {
                    var cell = new IntVector2(wall.Position.x + (alongColumns ? step : 0), wall.Position.y + (alongColumns ? 0 : step));
                    var piece = new FortificationTileVO(cell.x + 1, cell.y + 1, smallType);
                    if (!Overlaps(piece.Position, piece.Size, gate.Position, gate.Size))
                        tileVos.Add(piece);
                }
            }
        }

        private static bool Overlaps(IntVector2 position, IntVector2 size, IntVector2 otherPosition, IntVector2 otherSize)
        {
            return position.x < otherPosition.x + otherSize.x && otherPosition.x < position.x + size.x
                && position.y < otherPosition.y + otherSize.y && otherPosition.y < position.y + size.y;
        }
    }
}
