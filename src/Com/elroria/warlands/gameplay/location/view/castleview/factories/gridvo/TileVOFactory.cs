using System.Collections.Generic;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo
{
    /// <summary>
    /// Lays out the corners of the wall ring around the explored cells of the area, walking it
    /// clockwise from the top-left corner: the explored cells form a staircase from the grid's
    /// origin (each row as wide as the one above or narrower), so the ring runs along the top, down
    /// the steps and back along the bottom and the left side. Each turn is matched by the pair of
    /// walls meeting there: the keep condition gives the keep tile (the wall path's origin), the
    /// others a corner tower, taken from the tower queue in order. A tower is two cells wide and
    /// stands outside the explored cells, hence the offsets. A turn from the south wall to the east
    /// wall is an inner corner.
    /// </summary>
    public class TileVOFactory
    {
        private readonly List<Condition> conditions = new List<Condition>
        {
            new KeepCondition(Direction.West, Direction.North, -1, -1),
            new Condition(Direction.North, Direction.East, 1, -1),
            new Condition(Direction.East, Direction.South, 1, 1),
            new Condition(Direction.South, Direction.East, 1, 1),
            new Condition(Direction.South, Direction.West, -1, 1)
        };

        public IList<FortificationTileVO> CreateTileVOs(IAreaExpansionModel grid, Queue<FortificationBuildingVO> towers, out int amountOfInnerCorners)
        {
            amountOfInnerCorners = 0;
            var tileVos = new List<FortificationTileVO>();
            foreach (var turn in GetTurns(GetRowWidths(grid)))
            {
                foreach (var condition in conditions)
                {
                    if (!condition.AreConditionsMet(turn.Value[0], turn.Value[1]))
                        continue;
                    int column = turn.Key.x + condition.ColumnOffset;
                    int row = turn.Key.y + condition.RowOffset;
                    if (condition is KeepCondition)
                    {
                        tileVos.Add(new FortificationTileVO(column, row, TileType.Keep, true));
                        break;
                    }
                    var towerTile = new FortificationTileVO(column, row, TileType.Tower, true);
                    if (towers.Count > 0)
                        towers.Dequeue().SetTileVO(towerTile);
                    tileVos.Add(towerTile);
                    if (condition.AreConditionsMet(Direction.South, Direction.East))
                        amountOfInnerCorners++;
                    break;
                }
            }
            return tileVos;
        }

        /// <summary>
        /// The explored width of each row from the origin, down to the first row without one; a row
        /// is taken no wider than the one above, so the ring stays a staircase. The cells are read
        /// within the whole grid (as PlaceBuildingCommand does), since the maximal field expansions
        /// count a half sector's extent the other way round from the cells it opens.
        /// </summary>
        private static List<int> GetRowWidths(IAreaExpansionModel grid)
        {
            var widths = new List<int>();
            LocationViewConfiguration config = GameConfigurations.Instance.LocationViewConfiguration;
            int extent = config.MaximumExpansions * config.ExpansionSizeLong;
            for (int y = 0; y < extent; y++)
            {
                int width = 0;
                while (width < extent && grid.IsExplored(width, y))
                    width++;
                if (width == 0)
                    break;
                widths.Add(widths.Count == 0 ? width : System.Math.Min(width, widths[widths.Count - 1]));
            }
            return widths;
        }

        /// <summary>
        /// The ring's turns in clockwise order, each with the wall before and the wall after it.
        /// </summary>
        private static List<KeyValuePair<IntVector2, Direction[]>> GetTurns(List<int> widths)
        {
            var turns = new List<KeyValuePair<IntVector2, Direction[]>>();
            if (widths.Count == 0)
                return turns;
            turns.Add(Turn(0, 0, Direction.West, Direction.North));
            turns.Add(Turn(widths[0], 0, Direction.North, Direction.East));
            for (int y = 1; y < widths.Count; y++)
            {
                if (widths[y] == widths[y - 1])
                    continue;
                turns.Add(Turn(widths[y - 1], y, Direction.East, Direction.South));
                turns.Add(Turn(widths[y], y, Direction.South, Direction.East));
            }
            turns.Add(Turn(widths[widths.Count - 1], widths.Count, Direction.East, Direction.South));
            turns.Add(Turn(0, widths.Count, Direction.South, Direction.West));
            return turns;
        }

        private static KeyValuePair<IntVector2, Direction[]> Turn(int x, int y, Direction before, Direction after)
        {
            return new KeyValuePair<IntVector2, Direction[]>(new IntVector2(x, y), new[] { before, after });
        }
    }
}
