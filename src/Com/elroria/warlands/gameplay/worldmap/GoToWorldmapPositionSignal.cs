/*
 * A signal type that dispatches a grid position together with the KingdomType it belongs to.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    using gameEntity.entities.area.enums;
    
    public class GoToWorldmapPositionSignal : strange.extensions.signal.impl.Signal<IntVector2, KingdomType>
    {
        
    }
}
