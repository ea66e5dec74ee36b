/*
 * A Strange IoC signal type that listeners receive without any payload.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldmapDataParsedSignal : strange.extensions.signal.impl.Signal
    {
        
    }
}
