/*
 * A Signal with no parameters, so dispatching it carries no data.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.utils.stats.signal
{
    public class OpenStatsViewSignal : Signal
    {
    }
}
