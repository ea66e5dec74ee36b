/*
 * Signal carrying the server instance list; ServerSelectionWindowController listens for it to open
 * its window and fill the table.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameServer.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameServer.signal
{
    public class ShowServerSelectionDialogSignal : Signal<List<ServerInstanceVO>>
    {
        public ShowServerSelectionDialogSignal()
        {
        }
    }
}
