/*
 * Signal that passes a game entity together with a game entity token to its listeners.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class ChangeParentEntitySignal : Signal<AGameEntity, GameEntityToken> { }
}
