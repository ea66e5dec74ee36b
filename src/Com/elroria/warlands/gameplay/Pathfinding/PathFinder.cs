/*
 * Finds a route between two hex grid coordinates with an A* search that works on shared static
 * collections. FindPath clears the open list, closed list and score-ordered list, then seeds them
 * with the start node. It then repeatedly pops the lowest-scoring node, stops when that node is
 * the destination, and otherwise expands the node's neighbours through ProcessNeighbourNodes and
 * GetNeighbour. Walkability and costs come from PathfindingHelper. On success the parent links are
 * walked back into a PathVO whose steps run from start to destination.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.pathfinding.Enums;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.pathfinding
{
    public static class PathFinder
    {
        /// <summary>
        /// Cap on loop passes. Because the check is iteration &lt;= MaxIterations, up to 10001
        /// nodes can be popped before the search ends with an empty path.
        /// </summary>
        public const int MaxIterations = 10000;

        private static bool debuggingBlock;

        /// <summary>
        /// Holds nodes that have been discovered but not yet expanded, keyed by
        /// GetReferenceIDByCoordinates. It holds the same PathNode objects as nodeHeap, so changing
        /// a node's fields changes the heap entry too.
        /// </summary>
        private static readonly Dictionary<int, PathNode> openNodeList = new Dictionary<int, PathNode>();

        private static readonly Dictionary<int, PathNode> closedNodeList = new Dictionary<int, PathNode>();

        /// <summary>
        /// Holds the open nodes in a list sorted by ascending Score rather than a binary heap, so
        /// index 0 is always the next node to expand. All three collections are static and cleared
        /// by each FindPath, so overlapping calls would share them.
        /// </summary>
        private static readonly List<PathNode> nodeHeap = new List<PathNode>();

        /// <summary>
        /// Scans linearly and inserts the node before the first entry with a strictly higher Score,
        /// so ties keep their arrival order. For scores [2,5,5,7], inserting 5 stops at index 3 and
        /// gives [2,5,5,5,7].
        /// </summary>
        private static void InsertIntoHeap(PathNode node)
        {
            int index = 0;

            foreach (PathNode pathNode in nodeHeap)
            {
                if (node.Score < pathNode.Score)
                {
                    break;
                }

                index++;
            }

            if (index == nodeHeap.Count)
            {
                nodeHeap.Add(node);
            }
            else
            {
                nodeHeap.Insert(index, node);
            }
        }

        public static PathVO FindPath(IntVector2 source, IntVector2 destination, ITerrainDataModelReader TerrainDataModel,
            WorldMapObjectModel worldmapObjectGetter, HashSet<WorldMapObjectIdentifier> toIgnore, bool debugBlocking = false)
        {
            // only used for debugging purposes that abstract testblocks are included
            debuggingBlock = debugBlocking;

            // Created up front, so a search that runs out of open nodes or hits the iteration cap
            // returns this empty PathVO. Equal source and destination return null instead.
            PathVO result = new PathVO();

            if (source.Equals(destination))
            {
                return null;
            }

            openNodeList.Clear();
            closedNodeList.Clear();
            nodeHeap.Clear();

            PathNode startNode = new PathNode(source, 0);
            openNodeList.Add(startNode.HexCoordinate.GetReferenceIDByCoordinates(), startNode);
            InsertIntoHeap(startNode);
            PathNode destinationNode = new PathNode(destination);

            bool result_success = false;
            int iteration = 0;
            PathNode currentNode = null;
            // One less than the number of PathFindingDirection names. The neighbour loop casts the
            // values 0 up to that count minus one to directions.
            var AmountOfDirections = Enum.GetNames(typeof(PathFindingDirection)).Length - 1;

            while (nodeHeap.Count > 0 && iteration <= MaxIterations)
            {
                iteration++;
                currentNode = GetNextOpenNode();
                if (currentNode == null)
                    continue;

                if (currentNode.HexCoordinate.Equals(destination))
                {
                    result_success = true;
                    break;
                }

                ProcessNeighbourNodes(AmountOfDirections, currentNode, destinationNode, startNode, TerrainDataModel, worldmapObjectGetter, toIgnore);
            }

            if (result_success)
            {
                // Walks from the destination back to the start node, whose null parent ends the
                // loop. Each step is inserted at the front (atEnd false), so PathSteps ends up
                // ordered from start to destination.
                while (currentNode.ParentNode != null)
                {
                    PathFindingDirection pathdirection = PathfindingHelper.GetDirectionBetweenCoordinates(currentNode.ParentNode.HexCoordinate,
                        currentNode.HexCoordinate);

                    PathStepVO pathVO =
                        new PathStepVO(currentNode.ParentNode.HexCoordinate,
                            currentNode.HexCoordinate, (int) pathdirection);

                    result.AddStep(pathVO, false);

                    currentNode = currentNode.ParentNode;
                }
            }

            return result;
        }

        /// <summary>
        /// Gives each reachable neighbour a cost so far of the parent's cost plus the traversing
        /// cost. Its estimate is tile distance plus direction cost, its Score is the sum of the
        /// two, and currentNode becomes its parent. A neighbour that is already open is updated
        /// only when the new cost is lower or equal, so an equal-cost route also takes over as
        /// parent.
        /// </summary>
        private static void ProcessNeighbourNodes(int numberOfDirections, PathNode currentNode,
            PathNode destinationNode, PathNode startNode, ITerrainDataModelReader TerrainDataModel, WorldMapObjectModel worldmapObjectGetter,
            HashSet<WorldMapObjectIdentifier> toIgnore)
        {
            for (int direction = 0; direction < numberOfDirections; direction++)
            {
                PathNode neighbourNode = GetNeighbour(currentNode.HexCoordinate, (PathFindingDirection) direction,
                    TerrainDataModel, worldmapObjectGetter, toIgnore);
                if (neighbourNode == null)
                    continue;

                int neighbourHashValue = neighbourNode.HexCoordinate.GetReferenceIDByCoordinates();
                if (openNodeList.ContainsKey(neighbourHashValue))
                {
                    float neighbourCost = currentNode.PathCostSoFar +
                                          PathfindingHelper.CalculateTraversingCost(currentNode, neighbourNode);
                    if (neighbourCost <= neighbourNode.PathCostSoFar)
                    {
                        neighbourNode.PathCostSoFar = neighbourCost;
                        neighbourNode.EstimatedCostToDestination =
                            PathfindingHelper.GetTileDistance(neighbourNode, destinationNode) +
                            PathfindingHelper.GetDirectionCost(startNode, neighbourNode, destinationNode);
                        neighbourNode.Score = neighbourNode.PathCostSoFar + neighbourNode.EstimatedCostToDestination;
                        neighbourNode.ParentNode = currentNode;
                        openNodeList[neighbourHashValue] = neighbourNode;

                        // since the neigbour node changed we need to update the hipqueue
                        // this can be prevented with an updated hipqueue implementation
                        nodeHeap.Remove(neighbourNode);
                        // Re-sorts the node by its new Score. The preceding Remove finds it
                        // because the open list and the heap share the same object.
                        InsertIntoHeap(neighbourNode);
                    }
                }
                else
                {
                    neighbourNode.PathCostSoFar = currentNode.PathCostSoFar +
                                                  PathfindingHelper.CalculateTraversingCost(currentNode, neighbourNode);
                    neighbourNode.EstimatedCostToDestination =
                        PathfindingHelper.GetTileDistance(neighbourNode, destinationNode) +
                        PathfindingHelper.GetDirectionCost(startNode, neighbourNode, destinationNode);
                    neighbourNode.Score = neighbourNode.PathCostSoFar + neighbourNode.EstimatedCostToDestination;
                    neighbourNode.ParentNode = currentNode;
                    openNodeList.Add(neighbourHashValue, neighbourNode);
                    InsertIntoHeap(neighbourNode);
                }
            }
        }

        /// <summary>
        /// Returns null at once for a closed key, and returns the stored object for an open key so
        /// the cost comparison sees its current PathCostSoFar. Otherwise it builds a fresh node and
        /// asks PathfindingHelper whether it is walkable. Unwalkable nodes go into the closed list,
        /// so each tile is checked once per search.
        /// </summary>
        private static PathNode GetNeighbour(IntVector2 coordinates, PathFindingDirection direction, ITerrainDataModelReader TerrainDataModel,
            WorldMapObjectModel worldmapObjectGetter, HashSet<WorldMapObjectIdentifier> toIgnore)
        {
            IntVector2 neighbourIndex = PathfindingHelper.GetAdjacentCoordinate(coordinates, direction);
            PathNode neighbourNode;
            var hashvalue = neighbourIndex.GetReferenceIDByCoordinates();

            // already in closed list
            if (closedNodeList.ContainsKey(hashvalue))
            {
                return null;
            }

            // already in open list
            if (openNodeList.ContainsKey(hashvalue))
            {
                neighbourNode = openNodeList[hashvalue];
            }
            else
            {
                neighbourNode = new PathNode(neighbourIndex)
                {
                    IsWalkable = PathfindingHelper.IsWalkable(neighbourIndex, TerrainDataModel, worldmapObjectGetter, toIgnore)
                };

                // when we are debugging the pathfinder change the walkable state to not walkable
                // I know it is ugly but there is no other way with this design
                if (debuggingBlock && UnityEngine.Random.Range(1, 100) > 70)
                {
                    // The int overload of UnityEngine.Random.Range excludes its maximum, giving
                    // values from 1 to 99. Values 71 to 99 therefore block about 29 percent of
                    // newly seen tiles.
                    neighbourNode.IsWalkable = false;
                }
            }

            if (neighbourNode.IsWalkable)
            {
                return neighbourNode;
            }

            closedNodeList.Add(hashvalue, neighbourNode);
            return null;
        }

        /// <summary>
        /// Pops index 0, the lowest Score, and moves its key from the open dictionary to the closed
        /// one. It is only called while nodeHeap is non-empty, which the FindPath loop checks.
        /// </summary>
        private static PathNode GetNextOpenNode()
        {
            PathNode node = nodeHeap[0];
            nodeHeap.Remove(node);

            int index = node.HexCoordinate.GetReferenceIDByCoordinates();
            PathNode currentNode = openNodeList[index];

            if (currentNode != null)
            {
                openNodeList.Remove(index);
                closedNodeList.Add(index, currentNode);
            }

            return currentNode;
        }
    }
}
