/*
 * StrangeIoC signal that passes an ITrackingService, the same type TrackingModel stores in
 * Service.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackingModelInitSignal : Signal<ITrackingService>
	{
		public TrackingModelInitSignal () : base()
		{
		}
	}
}
