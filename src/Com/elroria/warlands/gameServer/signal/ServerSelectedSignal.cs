/*
 * Signal carrying the chosen ServerInstanceVO; ServerSelectionWindowController.Connect dispatches
 * it once a server is chosen.
 */
using com.elroria.warlands.gameServer.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameServer.signal
{
    public class ServerSelectedSignal : Signal<ServerInstanceVO>
    {
        public ServerSelectedSignal()
        {
        }
    }
}
