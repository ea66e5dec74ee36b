/*
 * A parameterless StrangeIoC signal; dispatching it runs whatever is bound to it.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.preferences
{
    public class SavePrefsToServerSignal : Signal
    {
        public SavePrefsToServerSignal()
        {

        }
    }
}
