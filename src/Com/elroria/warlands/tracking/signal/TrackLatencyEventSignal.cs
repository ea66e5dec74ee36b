/*
 * StrangeIoC signal that passes one DataMobileCommandType, the same key type used by the response
 * time dictionary in TrackingModel.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;

namespace com.elroria.warlands.tracking.signal
{
	public class TrackLatencyEventSignal : strange.extensions.signal.impl.Signal<DataMobileCommandNetwork.DataMobileCommandType>
	{
		public TrackLatencyEventSignal()
		{
		}
	}
}
