/*
 * Signal with no arguments. Listeners are simply called when it is dispatched.
 */
using strange.extensions.signal.impl;
namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class GameEntitiesUpdatedSignal : Signal { }
}
