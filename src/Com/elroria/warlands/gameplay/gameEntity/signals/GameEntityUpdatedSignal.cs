/*
 * Signal that passes a single integer argument to each of its listeners.
 */
using strange.extensions.signal.impl;
namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class GameEntityUpdatedSignal : Signal<int> { }
}
