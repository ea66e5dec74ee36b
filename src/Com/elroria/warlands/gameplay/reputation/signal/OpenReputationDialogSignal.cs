/*
 * Carries a ReputationType into OpenReputationDialogCommand, where Undefined opens the dialog
 * without properties.
 */
using com.elroria.warlands.gameplay.reputation.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.reputation.signal
{
    public class OpenReputationDialogSignal : Signal<ReputationType>
    {
    }
}
