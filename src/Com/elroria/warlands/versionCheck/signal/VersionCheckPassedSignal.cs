/*
 * Dispatched without arguments when the server's version check returns Ok.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.versionCheck.signal
{
    public class VersionCheckPassedSignal : Signal
    {
    }
}
