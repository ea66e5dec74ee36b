/*
 * Signal whose payload is one HappinessVO: castle happiness by source.
 */
using com.elroria.warlands.gameplay.happiness;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.header
{
    public class HappinessUpdatedSignal : Signal<HappinessVO>
    {
    }
}
