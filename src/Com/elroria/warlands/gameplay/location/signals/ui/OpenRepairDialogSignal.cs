/*
 * StrangeIoC signal passing one IBasicBuildingVO to its listeners.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.ui
{
    public class OpenRepairDialogSignal : Signal<IBasicBuildingVO>
    {
    }
}
