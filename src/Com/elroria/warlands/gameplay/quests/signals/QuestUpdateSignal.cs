/*
 * Parameterless signal, dispatched once after each batch of quest updates.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.quests.signals {
    public class QuestUpdateSignal : Signal {
    }
}
