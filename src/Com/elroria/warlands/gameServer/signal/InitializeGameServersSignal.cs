/*
 * Parameterless StrangeIoC signal; listeners get no payload when it is dispatched.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameServer.signal
{
    public class InitializeGameServersSignal : Signal
    {
        public InitializeGameServersSignal()
        {
        }
    }
}
