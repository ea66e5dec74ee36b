/*
 * Callback signature with no parameters and no return value.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public delegate void CameraDelegate();

}
