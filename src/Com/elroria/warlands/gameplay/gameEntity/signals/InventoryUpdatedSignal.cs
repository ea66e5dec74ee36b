/*
 * Signal that passes an integer, a double and a game entity to its listeners.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class InventoryUpdatedSignal : Signal<int, double, AGameEntity> {}
}
