using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
    /// <summary>
    /// Dispatched when you want to do an upgrade. This action starts an upgrade that can not be stopped
    /// </summary>
    public class UpgradeMilitaryItemSignal : Signal<int, UpgradeInfoDialogButtonType>
    {
    }
}
