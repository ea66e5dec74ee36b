/*
 * Signal that passes a QuestVO and a KingdomType to its listeners on dispatch.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.quests.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.quests.signals {
    public class QuestsShowMeSignal : Signal<QuestVO, KingdomType> {
    }
}
