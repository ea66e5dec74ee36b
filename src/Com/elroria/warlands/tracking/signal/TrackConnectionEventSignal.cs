/*
 * StrangeIoC signal without a payload; dispatch calls its listeners with no arguments.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackConnectionEventSignal : strange.extensions.signal.impl.Signal
	{
		public TrackConnectionEventSignal ()
		{
		}
	}
}
