/*
 * Battle tile clamp modes: None, All, Position or Rotation.
 */
namespace com.elroria.warlands.gameplay.battle
{
	public enum ClampTileBattleType
	{
		None,
		All,
		Position,
		Rotation
	}
}
