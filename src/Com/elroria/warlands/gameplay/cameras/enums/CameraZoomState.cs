/*
 * Three zoom states; MaxZoom is zero, so it is the default.
 */
namespace com.elroria.warlands.gameplay.cameras.enums
{
	public enum CameraZoomState
	{
		MaxZoom,
		DefaultZoom,
		MinZoom
	}
}
