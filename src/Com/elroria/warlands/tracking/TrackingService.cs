// The tracking back end of this build: each record is written with the Thrift binary protocol, as
// it would be sent; there is no tracking server here, so the written record is logged, not sent.
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace com.elroria.warlands.tracking
{
	public class TrackingService : ITrackingService
	{
		public void Track(TBase record)
		{
			var buffer = new TMemoryBuffer();
			record.Write(new TBinaryProtocol(buffer));
			Debug.Log("Tracking record (" + buffer.GetBuffer().Length + " bytes, not sent): " + record);
		}
	}
}
