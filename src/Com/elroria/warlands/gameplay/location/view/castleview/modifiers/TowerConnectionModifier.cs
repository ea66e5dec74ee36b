/*
 * Adds towers, walls and gatehouse tiles along the castle outline to the shared tile list. Modify
 * collects the existing tower tiles and the keep as corner points, sorts them clockwise around the
 * keep point (-1,-1) and appends the keep point again. It then splits the requested tower count
 * between the two halves of that point list. Placement walks from the middle index down to index
 * 0, then up to the last index. For each pair of neighbouring corners it drops towers every 10
 * cells while that half's quota lasts and fills the gaps with wall tiles. The tile list is cached
 * in a field, and the placement mode field picks which quota CreateTowerVO draws from, so the
 * steps must run in the order Modify uses.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    public class TowerConnectionModifier : AGridModifier
    {
        /// <summary>
        /// Stands for the keep in the corner list and is the centre for the clockwise sort. Walls
        /// lying on row -1 or column -1 get north or west tile types.
        /// </summary>
        private readonly Vector2 wallTilesOrigin = new Vector2(-1, -1);

        /// <summary>
        /// Indexed by wall direction 0 to 3 in north, east, south, west order, as returned by
        /// GetVerticalDirection and GetHorizontalDirection. smallTileTypes below uses the same
        /// order.
        /// </summary>
        private readonly TileType[] bigTileTypes = new[]
            {
                TileType.WallNorth4,
                TileType.WallEast4,
                TileType.WallSouth4,
                TileType.WallWest4
            };

        private readonly TileType[] smallTileTypes = new[]
            {
                TileType.WallNorth,
                TileType.WallEast,
                TileType.WallSouth,
                TileType.WallWest
            };

        /// <summary>
        /// The list passed to Modify, kept so the helpers can append tiles to it directly.
        /// </summary>
        private IList<FortificationTileVO> tileVos;

        /// <summary>
        /// Set by each placement pass; decides which side's counter and limit CreateTowerVO uses.
        /// </summary>
        private Directions placementMode;
        private int amountOfTowers;
        /// <summary>
        /// ResetValues clears these counters and limits at the start of every Modify, and
        /// CalculateDistribution fills the limits.
        /// </summary>
        private int towersCreatedClockwise;
        private int towersCreatedCounterClockwise;
        private int maxTowersClockwise;
        private int maxTowersCounterClockwise;

        public override void Modify(IList<FortificationTileVO> tileVos, IAreaFortificationModel fortificationModel)
        {
            this.tileVos = tileVos;

            ResetValues();

            var towerPositions = CreateTowerPositions(tileVos);
            // Taken before the keep point is appended, so it is half the count of collected tower
            // and keep points. For example, 5 points give index 2, which splits the sorted list
            // into a counter-clockwise part (indices 2 down to 0) and a clockwise part (2 up to
            // the end).
            var farestTowerIndex = towerPositions.Count / 2;

            SortTowerPositionsClockwise(towerPositions);
            // Closes the loop so the clockwise pass ends its last segment back at the keep point.
            AddKeepPosition(towerPositions);
            CalculateDistribution(towerPositions, farestTowerIndex);
            // The counter-clockwise pass runs first with its own limit; both passes share the
            // corner at the middle index.
            PlaceTowersCounterClockwise(towerPositions, farestTowerIndex);
            PlaceTowersClockwise(towerPositions, farestTowerIndex);
        }

        private void ResetValues()
        {
            towersCreatedClockwise = 0;
            towersCreatedCounterClockwise = 0;
            maxTowersClockwise = 0;
            maxTowersCounterClockwise = 0;
        }

        public void SetAmountOfTowers(int amount)
        {
            amountOfTowers = amount;
        }

        private void AddKeepPosition(List<Vector2> towerPositions)
        {
            towerPositions.Add(wallTilesOrigin);
        }

        /// <summary>
        /// Returns column/row pairs for each Tower tile and the origin for each Keep tile, in list
        /// order.
        /// </summary>
        private List<Vector2> CreateTowerPositions(IList<FortificationTileVO> tileVos)
        {
            var positionList = new List<Vector2>();
            var count = tileVos.Count;

            for (var i = 0; i < count; i++)
            {
                var tileVo = tileVos[i];

                if (tileVo.Type == TileType.Tower)
                {
                    positionList.Add(new Vector2(tileVo.Column, tileVo.Row));
                }
                else if (tileVo.Type == TileType.Keep)
                {
                    positionList.Add(wallTilesOrigin);
                }
            }

            return positionList;
        }

        /// <summary>
        /// Sums straight-line distances between neighbouring points from startIndex down to index
        /// 0, truncated to int. For example, points (0,-1), (20,-1), (20,15) from index 2 give 16 +
        /// 20 = 36.
        /// </summary>
        private int CalculateDistanceCounterClockwise(List<Vector2> towerPositions, int startIndex)
        {
            var distance = 0f;

            for (var i = startIndex; i > -1; i--)
            {
                if (i - 1 > -1)
                {
                    var startingPosition = towerPositions[i];
                    var endPosition = towerPositions[i - 1];

                    distance += Vector2.Distance(startingPosition, endPosition);
                }
            }

            return (int) distance;
        }

        /// <summary>
        /// Mirrors the counter-clockwise sum, walking from startIndex up to the last point.
        /// </summary>
        private int CalculateDistanceClockwise(List<Vector2> towerPositions, int startIndex)
        {
            var distance = 0f;
            var numOfTowerPositions = towerPositions.Count;

            for (var i = startIndex; i < numOfTowerPositions; i++)
            {
                if (i + 1 < numOfTowerPositions)
                {
                    var startingPosition = towerPositions[i];
                    var endPosition = towerPositions[i + 1];

                    distance += Vector2.Distance(startingPosition, endPosition);
                }
            }

            return (int) distance;
        }

        private void PlaceTowersClockwise(List<Vector2> positions, int startIndex)
        {
            placementMode = Directions.Clockwise;
            var count = positions.Count;

            for (var i = startIndex; i < count; i++)
            {
                if (i < count - 1)
                {
                    PlaceTowersBetweenCorners(positions[i], positions[i + 1]);
                }
            }
        }

        private void PlaceTowersCounterClockwise(List<Vector2> positions, int startIndex)
        {
            placementMode = Directions.CounterClockwise;

            for (var i = startIndex; i > -1; i--)
            {
                if (i > 0)
                {
                    PlaceTowersBetweenCorners(positions[i], positions[i - 1]);
                }
            }
        }

        /// <summary>
        /// Works on one axis-aligned segment: if the x values differ it is horizontal, otherwise
        /// vertical. distance / 10 gives numOfTowers, and slots 1 to numOfTowers - 1 are tried, so
        /// a 35-cell segment tries 2 towers, one slot each 10 cells from the start corner. Equal
        /// start and end coordinates place nothing.
        /// </summary>
        private void PlaceTowersBetweenCorners(Vector2 startCoords, Vector2 endCoords)
        {
            var orientation = ((int) startCoords.x != (int) endCoords.x) ? Orientations.Horizontal : Orientations.Vertical;
            var startPos = (orientation == Orientations.Horizontal) ? (int) startCoords.x : (int) startCoords.y;
            var endPos = (orientation == Orientations.Horizontal) ? (int) endCoords.x : (int) endCoords.y;

            var distance = (int) Vector2.Distance(startCoords, endCoords);
            var numOfTowers = distance / 10;
            var towerList = new List<Vector2>();

            if (startPos > endPos)
            {
                for (var i = 1; i < numOfTowers; i++)
                {
                    AddTowersCounterClockwise(startCoords, orientation, i, towerList);
                }

                // Reversed so the tower positions run in rising coordinate order, as in the other
                // branch.
                towerList.Reverse();
                PlaceWalls(startCoords, endCoords, towerList, orientation);
            }
            else if (startPos < endPos)
            {
                for (var i = 1; i < numOfTowers; i++)
                {
                    AddTowersClockwise(startCoords, orientation, i, towerList);
                }

                // In both branches PlaceWalls receives the higher-coordinate corner first and the
                // lower one second.
                PlaceWalls(endCoords, startCoords, towerList, orientation);
            }
        }

        private void AddTowersClockwise(Vector2 startCoords, Orientations orientation, int i, List<Vector2> towerPosList)
        {
            var offset = GetTowerOffset(orientation, startCoords, i, 1);
            var column = (int) offset.x;
            var row = (int) offset.y;
            var created = CreateTowerVO(column, row);

            if (created)
            {
                towerPosList.Add(new Vector2(column, row));
            }
        }

        /// <summary>
        /// Used when the segment runs toward lower coordinates. A slot on the gate row with a
        /// non-negative column gets a Gatehouse tile at row - 2 instead of a tower. That slot uses
        /// no quota and stays out of the tower list, so no wall break is made for it.
        /// </summary>
        private void AddTowersCounterClockwise(Vector2 startCoords, Orientations orientation, int i, List<Vector2> towerPosList)
        {
            var offset = GetTowerOffset(orientation, startCoords, i, -1);
            var column = (int) offset.x;
            var row = (int) offset.y;
            var isGate = IsGate(column, row);

            if (isGate)
            {
                tileVos.Add(new FortificationTileVO(column, row - 2, TileType.Gatehouse));
            }
            else if (CreateTowerVO(column, row))
            {
                towerPosList.Add(new Vector2(column, row));
            }
        }

        /// <summary>
        /// Moves 10 cells per slot along the segment axis, minus one. For example, x 5 at slot 1
        /// gives column 5 - 10 - 1 = -6 with multiplier -1, and 14 with multiplier 1.
        /// </summary>
        private Vector2 GetTowerOffset(Orientations orientation, Vector2 startCoords, int index, int multiplier)
        {
            var offset = 10 * index * multiplier;

            return new Vector2
            {
                x = (orientation == Orientations.Horizontal) ? (int) startCoords.x + offset - 1 : startCoords.x,
                y = (orientation == Orientations.Horizontal) ? startCoords.y : (int) startCoords.y + offset - 1
            };
        }

        /// <summary>
        /// Adds only big wall tiles, one every 4 cells from start; for example, start 12 and end 21
        /// place them at 12, 16 and 20. The perpendicular coordinate picks the side: row -1 is
        /// north and another row is south, column -1 is west and another column is east.
        /// </summary>
        private void PlaceWallsBetweenTowers(Vector2 startPos, Vector2 endPos, Orientations orientation)
        {
            var start = (orientation == Orientations.Horizontal) ? (int) startPos.x : (int) startPos.y;
            var end = (orientation == Orientations.Horizontal) ? (int) endPos.x : (int) endPos.y;
            var direction = (orientation == Orientations.Horizontal) ? GetVerticalDirection((int) startPos.y) : GetHorizontalDirection((int) startPos.x);

            for (var i = start; i < end; i++)
            {
                var position = ((orientation == Orientations.Horizontal) ? (int) startPos.x : (int) startPos.y) - i;
                var index = (position) * -1;
                var isBigTile = (index % 4 == 0);

                if (isBigTile)
                {
                    var column = (orientation == Orientations.Horizontal) ? i : (int) startPos.x;
                    var row = (orientation == Orientations.Horizontal) ? (int) startPos.y : i;
                    var tileType = bigTileTypes[direction];

                    tileVos.Add(new FortificationTileVO(column, row, tileType));
                }
            }
        }

        /// <summary>
        /// Expects towerPosList in rising order along the axis. Each gap between towers starts 2
        /// cells past the lower tower. Then the run from the lower corner to the first tower and
        /// the run from the last tower to the higher corner are filled. With no towers, the whole
        /// segment is one run.
        /// </summary>
        private void PlaceWalls(Vector2 startCoords, Vector2 endCoords, List<Vector2> towerPosList, Orientations orientation)
        {
            var numOfTowers = towerPosList.Count;

            if (numOfTowers > 0)
            {
                for (var i = 0; i < numOfTowers; i++)
                {
                    if (i + 1 < numOfTowers)
                    {
                        var startingPos = towerPosList[i];
                        var endPos = towerPosList[i + 1];

                        var tileOffset = GetTileOffset(orientation);
                        var startPos = new Vector2(startingPos.x + tileOffset.x, startingPos.y + tileOffset.y);

                        PlaceWallsBetweenTowers(startPos, endPos, orientation);
                    }
                }

                PlaceWallsFromStartToEnd(endCoords, towerPosList[0], orientation);
                PlaceWallsFromStartToEnd(towerPosList[numOfTowers - 1], startCoords, orientation);
            }
            else
            {
                PlaceWallsFromStartToEnd(endCoords, startCoords, orientation);
            }
        }

        /// <summary>
        /// A two-cell shift along the segment axis that every wall run applies to its start.
        /// </summary>
        private Vector2 GetTileOffset(Orientations orientation)
        {
            return new Vector2
            {
                x = (orientation == Orientations.Horizontal) ? 2 : 0,
                y = (orientation == Orientations.Vertical) ? 2 : 0
            };
        }

        /// <summary>
        /// Fills each whole 4-cell block with one big tile and the leftover cells with small tiles.
        /// For example, start 0 is shifted to 2, and end 13 gives 11 cells and 2 blocks, so big
        /// tiles go at 2 and 6 and small tiles at 10, 11 and 12.
        /// </summary>
        private void PlaceWallsFromStartToEnd(Vector2 startCoords, Vector2 endCoords, Orientations orientation)
        {
            var startOffset = GetTileOffset(orientation);
            var startPos = new Vector2(startCoords.x + startOffset.x, startCoords.y + startOffset.y);
            var endPos = new Vector2(endCoords.x, endCoords.y);

            var start = (orientation == Orientations.Horizontal) ? (int) startPos.x : (int) startPos.y;
            var end = (orientation == Orientations.Horizontal) ? (int) endPos.x : (int) endPos.y;
            var direction = (orientation == Orientations.Horizontal) ? GetVerticalDirection((int) startPos.y) : GetHorizontalDirection((int) startPos.x);

            var smallTileEdge = (end - start) / 4;

            for (var i = start; i < end; i++)
            {
                var position = ((orientation == Orientations.Horizontal) ? (int) startPos.x : (int) startPos.y) - i;
                var index = (position) * -1;
                var tilePosIndex = index / 4;
                var column = (orientation == Orientations.Horizontal) ? i : (int) startPos.x;
                var row = (orientation == Orientations.Horizontal) ? (int) startPos.y : i;

                if (tilePosIndex < smallTileEdge)
                {
                    var isBigTile = (index % 4 == 0);

                    if (isBigTile)
                    {
                        var tileType = bigTileTypes[direction];
                        tileVos.Add(new FortificationTileVO(column, row, tileType));
                    }
                }
                else
                {
                    var tileType = smallTileTypes[direction];
                    tileVos.Add(new FortificationTileVO(column, row, tileType));
                }
            }
        }

        /// <summary>
        /// Index 3 (west) for column -1, otherwise 1 (east).
        /// </summary>
        private int GetHorizontalDirection(int pos)
        {
            return (pos == -1) ? 3 : 1;
        }

        /// <summary>
        /// Index 0 (north) for row -1, otherwise 2 (south).
        /// </summary>
        private int GetVerticalDirection(int pos)
        {
            return (pos == -1) ? 0 : 2;
        }

        private bool IsGate(int column, int row)
        {
            var isGateColumn = column > -1;
            var isGateRow = row == SpecialTilePositions.GateRowIndex;

            return isGateColumn && isGateRow;
        }

        private void SortTowerPositionsClockwise(List<Vector2> towerPositions)
        {
            var clockwiseComparer = new ClockwiseComparer(wallTilesOrigin);

            towerPositions.Sort(clockwiseComparer);
        }

        /// <summary>
        /// Adds a Tower tile only while the current pass is under its limit, links it to the next
        /// tower VO from the base class and counts it. False means the quota is spent and the slot
        /// is left to walls.
        /// </summary>
        private bool CreateTowerVO(int column, int row)
        {
            if (placementMode == Directions.Clockwise)
            {
                if (towersCreatedClockwise < maxTowersClockwise)
                {
                    var fortificationTileVo = new FortificationTileVO(column, row, TileType.Tower);
                    var towerVo = GetNextTowerVO();

                    towerVo.SetTileVO(fortificationTileVo);
                    tileVos.Add(fortificationTileVo);
                    towersCreatedClockwise++;

                    return true;
                }
            }
            else if (placementMode == Directions.CounterClockwise)
            {
                if (towersCreatedCounterClockwise < maxTowersCounterClockwise)
                {
                    var fortificationTileVo = new FortificationTileVO(column, row, TileType.Tower);
                    var towerVo = GetNextTowerVO();

                    towerVo.SetTileVO(fortificationTileVo);
                    tileVos.Add(fortificationTileVo);
                    towersCreatedCounterClockwise++;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each side's room is its distance minus 4, in tens, less the middle index, and one more
        /// is taken off the counter-clockwise side. For example, middle index 2 with distances 64
        /// and 94 gives 3 slots counter-clockwise and 7 clockwise. Six towers then alternate to 3
        /// and 3, and the rebalance moves 2 to give 1 and 5.
        /// </summary>
        private void CalculateDistribution(List<Vector2> towerPositions, int farestTowerIndex)
        {
            var distanceCounterClockwise = CalculateDistanceCounterClockwise(towerPositions, farestTowerIndex) - 4;
            var distanceClockwise = CalculateDistanceClockwise(towerPositions, farestTowerIndex) - 4;
            var towerSpaceCounterClockwise = distanceCounterClockwise / 10 - farestTowerIndex - 1;
            var towerSpaceClockwise = distanceClockwise / 10 - farestTowerIndex;

            var towersLeft = amountOfTowers;

            // Alternates one tower to each side. If both sides are full while towers remain, the
            // remaining towers are not placed.
            while (towersLeft > 0)
            {
                var towersLeftBefore = towersLeft;

                if (towersLeft != 0)
                {
                    if (maxTowersClockwise != towerSpaceClockwise)
                    {
                        maxTowersClockwise++;
                        towersLeft--;
                    }
                }

                if (towersLeft != 0)
                {
                    if (maxTowersCounterClockwise != towerSpaceCounterClockwise)
                    {
                        maxTowersCounterClockwise++;
                        towersLeft--;
                    }
                }

                if (towersLeft == towersLeftBefore)
                {
                    break;
                }
            }

            // If one side has more than twice the free slots of the other, towers from the other
            // side, up to half of that side's free slots, are moved to it.
            UniformTowerDistribution(towerSpaceCounterClockwise, towerSpaceClockwise);
        }

        /// <summary>
        /// Works on free slots per side with integer division, so a ratio of exactly 2 already
        /// counts. For example, 4 free clockwise and 2 free counter-clockwise move min(4 / 2,
        /// counter-clockwise limit) towers to the clockwise side.
        /// </summary>
        private void UniformTowerDistribution(int towerSpaceCounterClockwise, int towerSpaceClockwise)
        {
            var counterClockwiseDif = towerSpaceCounterClockwise - maxTowersCounterClockwise;
            var clockwiseDif = towerSpaceClockwise - maxTowersClockwise;

            // Zero free counter-clockwise slots also enter this branch, and testing that first
            // avoids dividing by zero.
            if (counterClockwiseDif == 0 || clockwiseDif / counterClockwiseDif > 1)
            {
                var numberOfTowersToMove = Mathf.Min(clockwiseDif / 2, maxTowersCounterClockwise);

                for (var i = 0; i < numberOfTowersToMove; i++)
                {
                    maxTowersCounterClockwise--;
                    maxTowersClockwise++;
                }
            }
            else if (clockwiseDif == 0 || counterClockwiseDif / clockwiseDif > 1)
            {
                var numberOfTowersToMove = Mathf.Min(counterClockwiseDif / 2, maxTowersClockwise);

                for (var i = 0; i < numberOfTowersToMove; i++)
                {
                    maxTowersCounterClockwise++;
                    maxTowersClockwise--;
                }
            }
        }

        private enum Directions
        {
            Clockwise,
            CounterClockwise
        }

        private enum Orientations
        {
            Horizontal,
            Vertical
        }
    }
}
