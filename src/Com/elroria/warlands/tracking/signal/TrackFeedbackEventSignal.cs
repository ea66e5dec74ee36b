/*
 * StrangeIoC signal that passes a single string argument to its listeners on dispatch.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackFeedbackEventSignal : strange.extensions.signal.impl.Signal<string>
	{
		public TrackFeedbackEventSignal ()
			: base()
		{
		}
	}
}
