using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.pathfinding.Enums;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.helpers
{
	public class PathfindingHelper
	{
		private const float BattlePosDistanceFromCenter = 0.2f;

		#region HexDirections

		/// <summary>
		/// Twelve entries: the first six are for even rows, the last six for odd rows, each in
		/// PathFindingDirection order; offset coordinates need a different neighbour table per row
		/// parity.
		/// </summary>
		public static IntVector2[] HexDirections = new IntVector2[]{
			// OffsetCoordinates order:   East(odd) - NorthEast(odd) - NorthWest(odd) - West(odd) - SouthWest(odd) - SouthEast(odd)
			// OffsetCoordinates order:   East(even) - NorthEast(even) - NorthWest(even) - West(even) - SouthWest(even) - SouthEast(even)
			new IntVector2(1, 0), new IntVector2(0, 1), new IntVector2(-1, 1), new IntVector2(-1, 0), new IntVector2(-1, -1), new IntVector2(0, -1),
			new IntVector2(1, 0), new IntVector2(1, 1), new IntVector2(0, 1), new IntVector2(-1, 0), new IntVector2(0, -1), new IntVector2(1, -1),	
		};
		#endregion HexDirections

		#region Position and Pathfinding Management

		/// <summary>
		/// Gets the coordinate which is adjacent to 'originalCoordinate' in the 'direction' given as a parameter.
		/// 0 = no movement, 1 = from 0 towards 1, 2 = move center to 2, 3 moves center to 3, 4 = center to 4, 5 = center to 5, 6 = center to 6.
		/// </summary>
		/// <param name='originalCoordinate'>
		/// Original coordinate.
		/// </param>
		/// <param name='direction'>
		/// Direction. 0 = no movement, 1 = from 0 towards 1, 2 = move center to 2, 3 moves center to 3, 4 = center to 4, 5 = center to 5, 6 = center to 6.
		/// </param>
		public static IntVector2 GetAdjacentCoordinate(IntVector2 originalCoordinate, PathFindingDirection direction)
		{
			// A direction value of 6 or more would index past the row's six entries, into the
			// other table or beyond the array.
			IntVector2 dir = HexDirections[(int)direction + (originalCoordinate.y % 2 == 0 ? 0 : 6)];
			return new IntVector2(originalCoordinate.x + dir.x, originalCoordinate.y + dir.y);
		}

		public static List<IntVector2> GetAdjacentCoordinatesList(IntVector2 originalCoordinate)
		{
			var coordinates = new List<IntVector2>();
			foreach (PathFindingDirection direction in Enum.GetValues(typeof(PathFindingDirection)))
			{
				// Center has no offset entry, so it is skipped.
				if (direction == PathFindingDirection.Center)
				{
					continue;
				}

				IntVector2 dir = HexDirections[(int)direction + (originalCoordinate.y % 2 == 0 ? 0 : 6)];
				var newCoordinate = new IntVector2(originalCoordinate.x + dir.x, originalCoordinate.y + dir.y);
				// Guards against an offset that would return the tile itself.
				if(newCoordinate != originalCoordinate)
				{
					coordinates.Add(newCoordinate);
				}
			}

			return coordinates;
		}

		/// <summary>
		/// Gets how the direction between two neighbour hex-tiles looks mathematically.
		/// </summary>
		/// <returns>The direction between coordinates.</returns>
		/// <param name="a">The first coordinate.</param>
		/// <param name="b">The second coordinate.</param>
		public static PathFindingDirection GetDirectionBetweenCoordinates(IntVector2 a, IntVector2 b)
		{
			// The direction is taken from world positions rather than coordinates, so the same
			// rule works for even and odd rows.
			Vector3 positionA = WorldMapHelper.HexCoordinateToUnityPosition(a, TilePositionType.Center);
			Vector3 positionB = WorldMapHelper.HexCoordinateToUnityPosition(b, TilePositionType.Center);
			Vector3 dir = (positionB - positionA).normalized;

			float angleFromXAxis = Vector3.Angle(Vector3.right, dir);
			float angleFromZAxis = Vector3.Angle(Vector3.forward, dir);
			// Sectors are 60 degrees wide around each hex edge; the angle from Z only decides
			// north versus south.
			if (angleFromXAxis < 30)
			{
				return PathFindingDirection.East;
			}
			if (angleFromXAxis >= 30 && angleFromXAxis < 90)
			{
				if (angleFromZAxis < 90)
				{
					return PathFindingDirection.North_East;
				}
				return PathFindingDirection.South_East;
			}
			if (angleFromXAxis >= 90 && angleFromXAxis < 150)
			{
				if (angleFromZAxis < 90)
				{
					return PathFindingDirection.North_West;
				}
				return PathFindingDirection.South_West;
			}
			if (angleFromXAxis >= 150)
			{
				return PathFindingDirection.West;
			}
			
			// Only reached when the angle is NaN, for example when a and b are the same tile and
			// the direction is zero.
			return PathFindingDirection.Center;
		}

		/// <summary>
		/// Calculates the cost of traversing.
		/// </summary>
		/// <returns>The traversing cost.</returns>
		/// <param name="a">The first PathNode.</param>
		/// <param name="b">The second PathNode.</param>
		public static float CalculateTraversingCost(PathNode a, PathNode b)
		{
			// currently returns static "1"
			return (GetCostsForTerrainType(a) + GetCostsForTerrainType(b)) / 2;
		}

		/// <summary>
		/// Gets the costs for terrain type.
		/// </summary>
		/// <returns>The costs for terrain type.</returns>
		/// <param name="p">A PathNode.</param>
		public static float GetCostsForTerrainType(PathNode p)
		{
			return 1f;
		}

		/// <summary>
		/// Calculates distance between two pathnodes.
		/// </summary>
		/// <returns>The distance between the two pathnodes.</returns>
		/// <param name="source">The source PathNode.</param>
		/// <param name="target">The target PathNode.</param>
		public static int GetTileDistance(PathNode source, PathNode target)
		{
			// Coordinates are compared by reference here, so separate nodes on the same tile fall
			// through to the cube formula, which also gives 0.
			if (source == target)
			{
				return 0;
			}

			// On cube coordinates the hex distance is the largest axis difference; for example
			// deltas of 2, 1 and 3 give 3.
			int distance = Mathf.Max(new int[]{
				Mathf.Abs(source.GetCubeX() - target.GetCubeX()),
				Mathf.Abs(source.GetCubeY() - target.GetCubeY()),
				Mathf.Abs(source.GetCubeZ() - target.GetCubeZ())});
			return distance;
		}

		/// <summary>
		/// Calculates distance between two intvector2.
		/// </summary>
		/// <returns>The distance between the two intvector2.</returns>
		/// <param name="source">The source IntVector2.</param>
		/// <param name="target">The target IntVector2.</param>
		public static int GetDistanceBetweenHexCoordinates(IntVector2 source, IntVector2 target)
		{
			if (source == target)
			{
				return 0;
			}
			
			int distance = Mathf.Max(new int[]{
				Mathf.Abs(PathNode.GetCubicCoordinateX(source) - PathNode.GetCubicCoordinateX(target)),
				Mathf.Abs(PathNode.GetCubicCoordinateY(source) - PathNode.GetCubicCoordinateY(target)),
				Mathf.Abs(PathNode.GetCubicCoordinateZ(source) - PathNode.GetCubicCoordinateZ(target))});
			return distance;
		}

		/// <summary>
		/// Calculates distance between two intvector2.
		/// </summary>
		/// <returns>The distance between the two intvector2.</returns>
		/// <param name="source">The source IntVector2.</param>
		/// <param name="target">The target IntVector2.</param>
		public static int GetTileDistance(IntVector2 source, IntVector2 target)
		{
			// The second constructor argument is not used by the distance and is given as 0.
			PathNode s = new PathNode(source, 0);
			PathNode t = new PathNode(target, 0);
			return GetTileDistance(s, t);
		}

		/// <summary>
		/// Gets a unique reference Id for an ocean tile coordinate. This is supposed for use in dictionaries.
		/// </summary>
		/// <returns>The reference ID by coordinates.</returns>
		/// <param name="coordinates">Coordinates.</param>
		public static int GetReferenceIDByCoordinates(IntVector2 coordinates)
		{
			// we want to have only positive values > 0: add 2^14-1 
			return ((coordinates.x + 16383) << 16) + coordinates.y + 16383;
		}

		/// <summary>
		/// Out-of-range coordinates fail even though the object lookup runs first; the upper bounds
		/// are inclusive of WorldSize.
		/// </summary>
		public static bool IsWalkable(IntVector2 coordinate, ITerrainDataModelReader terrainDataModel, WorldMapObjectModel objectGetter, HashSet<WorldMapObjectIdentifier> toIgnore)
		{
			var objectsOnDestination = objectGetter.GetObjectsInPosition(coordinate);

			if (coordinate.x < 0 || coordinate.y < 0 ||
				coordinate.x > terrainDataModel.WorldSize.x || coordinate.y > terrainDataModel.WorldSize.y)
			{
				return false;
			}

			for (int i = 0; i < objectsOnDestination.Count; i++)
			{
				WorldMapObjectIdentifier identifier = objectsOnDestination[i];
				if (toIgnore.Contains(identifier))
				{
					continue;
				}

				// Only these object types block a tile; any other object on it, or an ignored one,
				// leaves it walkable.
				switch (identifier.ObjectType)
				{
					case DataEntityTypeType.BOSS_MONSTER:
					case DataEntityTypeType.OUTPOST:
					case DataEntityTypeType.AREA:
					case DataEntityTypeType.VILLAIN:
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Gets the angle between both directions and then calculate score based on that angle and how far the path go into wrong direction.
		/// </summary>
		/// <param name="startNode">Start node.</param>
		/// <param name="destinationNode">Destination node.</param>
		/// <param name="endNode">End Node.</param>
		public static float GetDirectionCost(PathNode startNode, PathNode destinationNode, PathNode endNode)
		{
			Vector3 posStart = WorldMapHelper.HexCoordinateToUnityPosition(startNode.HexCoordinate, TilePositionType.Center);
			Vector3 posDes = WorldMapHelper.HexCoordinateToUnityPosition(destinationNode.HexCoordinate, TilePositionType.Center);
			Vector3 posEnd = WorldMapHelper.HexCoordinateToUnityPosition(endNode.HexCoordinate, TilePositionType.Center);
			Vector3 dirDestinationFromStart = (posDes - posStart).normalized;
			Vector3 dirEndFromStart = (posEnd - posStart).normalized;

			// (difference between the angles in degrees + normalized distance) / 100 == Score
			float angle = Vector3.Angle(dirEndFromStart, dirDestinationFromStart);
			// If end and start are the same tile this distance is zero and the factor becomes NaN
			// or infinite.
			float dist = Vector3.Distance(posEnd, posStart);
			float distanceFactor = (Vector3.Distance(posEnd, posDes) / dist);
			// The angle dominates the score; the distance factor adds roughly 0 to 2 on top of up
			// to 180 degrees.
			float score = (angle + distanceFactor) / 100;

			return score;
		}

		/// <summary>
		/// Gets the hero attack position.
		/// Used for army battle positioning.
		/// </summary>
		/// <returns>The hero attack position.</returns>
		/// <param name="coordinate">Coordinate.</param>
		/// <param name="otherCoordinate">Other coordinate.</param>
		public static Vector3 GetHeroAttackPosition(IntVector2 coordinate, IntVector2 otherCoordinate)
		{
			// On the same tile there is no direction to the other side, so the attacker falls back
			// to facing east.
			Vector3 pos = WorldMapHelper.HexCoordinateToUnityPosition(coordinate, TilePositionType.Center);
			Vector3 dir = Vector3.right;
			if(coordinate != otherCoordinate)
			{
				var position = WorldMapHelper.HexCoordinateToUnityPosition(otherCoordinate, TilePositionType.Center);
				dir = (position - pos).normalized;
			}

			// The unit is placed 0.2 units from the tile centre towards the opponent.
			pos += dir * BattlePosDistanceFromCenter;
			return pos;
		}

		/// <summary>
		/// Gets the hero defend position.
		/// Used for army battle positioning.
		/// </summary>
		/// <returns>The hero defend position.</returns>
		/// <param name="coordinate">Coordinate.</param>
		/// <param name="otherCoordinate">Other coordinate.</param>
		public static Vector3 GetHeroDefendPosition(IntVector2 coordinate, IntVector2 otherCoordinate)
		{
			Vector3 pos = WorldMapHelper.HexCoordinateToUnityPosition(coordinate, TilePositionType.Center);
			// The defender falls back to the west, opposite the attacker's default, so the two do
			// not overlap.
			Vector3 dir = -Vector3.right;
			if(coordinate != otherCoordinate)
			{
				var position = WorldMapHelper.HexCoordinateToUnityPosition(otherCoordinate, TilePositionType.Center);
				dir = (position - pos).normalized;
			}
			
			pos += dir * BattlePosDistanceFromCenter;
			return pos;
		}

		/// <summary>
		/// Generates a path by direction steps.
		/// </summary>
		/// <returns>The path by directions.</returns>
		/// <param name="startPosition">Start position.</param>
		/// <param name="directions">Directions.</param>
		public static PathVO GetPathFromDirections(IntVector2 startPosition, List<int> directions)
		{
			var path = new PathVO();
			int iteration = 0;

			IntVector2 currentPosition = startPosition;
			// Each step starts where the previous one ended, and its index rises from 0 in list
			// order.
			foreach (int direction in directions)
			{
				IntVector2 newPosition = GetAdjacentCoordinate(currentPosition,	(PathFindingDirection)direction);
				PathStepVO pathStep = new PathStepVO(currentPosition, newPosition, direction, iteration++);
				path.AddStep(pathStep, true);
				currentPosition = newPosition;
			}

			return path;
		}

		public static bool AreCoordinatesAdjacent(IntVector2 coordinate1, IntVector2 coordinate2)
		{
			// A tile counts as adjacent to itself.
			if(coordinate1 == coordinate2)
			{
				return true;
			}

			// Assumes Center is the last enum value, so 0 to count-1 cover only real directions.
			int amountDirections = Enum.GetNames(typeof(PathFindingDirection)).Length-1;
			for (int i = 0; i < amountDirections; i++)
			{
				if(GetAdjacentCoordinate(coordinate1, (PathFindingDirection)i) == coordinate2)
				{
					return true;
				}
			}

			return false;
		}

		#endregion Position and Pathfinding Management
	}

	public static class ShaderPath
	{
		public static string UnlitTransParentColor = "Unlit/Transparent Color";
		public static string UnlitTexure = "Unlit/Texture";
	}
}
