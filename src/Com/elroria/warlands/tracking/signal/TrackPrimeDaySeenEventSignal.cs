/*
 * StrangeIoC signal that passes a single int argument to its listeners.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackPrimeDaySeenEventSignal : strange.extensions.signal.impl.Signal<int>
	{
		public TrackPrimeDaySeenEventSignal()
		{
		}
	}
}
