/*
 * Broadcasts one BattleSetupDialogPropertiesVO carrying updated battle start information to
 * listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles
{
    public class BattleStartInformationUpdatedSignal : Signal<BattleSetupDialogPropertiesVO>
    {
    }
}
