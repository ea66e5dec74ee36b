/*
 * Input manager states for the worldmap, castle view and game cameras.
 */
namespace com.elroria.warlands.gameplay.input
{
	public enum InputManagerState
	{
		WorldMapDefault,
        CastleViewDefault,
        CastleViewSelectionActive,
		CastleViewMovingBuilding,
		GameCameras
	}
}
