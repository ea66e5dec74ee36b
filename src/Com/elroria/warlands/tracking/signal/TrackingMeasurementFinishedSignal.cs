/*
 * StrangeIoC signal that passes one TrackingMeasurementVO to its listeners when dispatched.
 */
using com.elroria.warlands.tracking.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackingMeasurementFinishedSignal : Signal<TrackingMeasurementVO>
	{
		public TrackingMeasurementFinishedSignal()
		{
		}
	}
}
