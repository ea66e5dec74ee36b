/*
 * Signal carrying one property id. GameEntityModel.Update dispatches it for each id changed by
 * buffs.
 */
using strange.extensions.signal.impl;
namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class BuffablePropertyUpdatedSignal : Signal<int> { }
}
