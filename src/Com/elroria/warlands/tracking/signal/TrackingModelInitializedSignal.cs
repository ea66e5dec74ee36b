/*
 * StrangeIoC signal without a payload; dispatch invokes its listeners with no arguments.
 */
namespace com.elroria.warlands.tracking.signal
{
	public class TrackingModelInitializedSignal : strange.extensions.signal.impl.Signal
	{
		public TrackingModelInitializedSignal()
		{
		}
	}
}
