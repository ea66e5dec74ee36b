/*
 * A Strange IoC signal type dispatched to its listeners without arguments.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapCameraZoomUpdatedSignal : strange.extensions.signal.impl.Signal
    {
    }
}
