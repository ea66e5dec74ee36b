/*
 * StrangeIoC signal without a payload; its listeners take no arguments.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackingPingRequestSignal : strange.extensions.signal.impl.Signal
	{
		public TrackingPingRequestSignal()
		{
		}
	}
}
