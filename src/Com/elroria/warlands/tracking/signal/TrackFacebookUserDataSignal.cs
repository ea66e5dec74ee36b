/*
 * StrangeIoC signal without a payload; listeners are called with no arguments on dispatch.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackFacebookUserDataSignal : strange.extensions.signal.impl.Signal
	{
		public TrackFacebookUserDataSignal ()
		{
		}
	}
}
