/*
 * Groups under which IInputManager registers and removes gesture actions.
 */
namespace com.elroria.warlands.gameplay.input
{
    public enum ActionSet
    {
        WorldmapDefault,
        SelectionViewManagerDefault,
        SelectionViewManagerSelected,
        SelectionViewManagerDragging,
        CookieClicker,
        GameCameras
    }
}
