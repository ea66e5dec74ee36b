/*
 * Parameterless StrangeIoC signal that carries no data.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.ui
{
    public class ResourcesUpdatedSignal : Signal
    {
    }
}
