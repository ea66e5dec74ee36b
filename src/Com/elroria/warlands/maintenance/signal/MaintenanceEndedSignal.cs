/*
 * Parameterless signal dispatched when a polled maintenance period stops being active.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.maintenance.signal
{
    public class MaintenanceEndedSignal : Signal
    {
    }
}
