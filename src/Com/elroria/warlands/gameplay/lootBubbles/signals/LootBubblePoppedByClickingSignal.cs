/*
 * Parameterless signal the mediator dispatches when the view reports a tap pop.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.lootBubbles.signals
{
    public class LootBubblePoppedByClickingSignal : Signal
    {
    }
}
