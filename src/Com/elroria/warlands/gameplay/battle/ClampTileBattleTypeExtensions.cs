using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.battle
{
	/// <summary>
	/// Where a battle's defender stands and faces on its tile: a clamped position puts it in the
	/// tile's centre, a clamped rotation turns it to the front; what is not clamped stays as asked.
	/// </summary>
	public static class ClampTileBattleTypeExtensions
	{
		public static TilePositionType GetBattleDefenderPosition(this ClampTileBattleType clamp, TilePositionType position)
		{
			return clamp == ClampTileBattleType.All || clamp == ClampTileBattleType.Position ? TilePositionType.Center : position;
		}

		public static TilePositionType GetBattleDefenderRoation(this ClampTileBattleType clamp, TilePositionType facing)
		{
			return clamp == ClampTileBattleType.All || clamp == ClampTileBattleType.Rotation ? TilePositionType.Front : facing;
		}
	}
}
