/*
 * Parameterless signal dispatched when polling first finds maintenance active.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.maintenance.signal
{
    public class MaintenanceStartedSignal : Signal
    {
    }
}
