/*
 * Parameterless signal; dispatching it passes no data to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.quests.signals {
    public class OpenClaimDailyActivityDialogSignal : Signal {
    }
}
