/*
 * Signal carrying a LootBubbleVO from the network command to the bubble panel mediator.
 */
using com.elroria.warlands.gameplay.lootBubbles.vo;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.lootBubbles.signals
{
    public class GenerateLootBubbleSignal : Signal<LootBubbleVO>
    {
    }
}
