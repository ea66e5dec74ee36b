/*
 * StrangeIoC signal without a payload; its listeners receive no arguments when it dispatches.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackWorldAssignmentSignal : strange.extensions.signal.impl.Signal
	{
		public TrackWorldAssignmentSignal()
		{
		}
	}
}
