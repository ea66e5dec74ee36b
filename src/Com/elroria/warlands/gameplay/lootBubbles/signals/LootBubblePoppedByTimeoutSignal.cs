/*
 * Parameterless signal the mediator dispatches when a pop was not by tap.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.lootBubbles.signals
{
    public class LootBubblePoppedByTimeoutSignal : Signal
    {
            
    }
}
