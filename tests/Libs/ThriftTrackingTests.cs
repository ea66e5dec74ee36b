/*
 * Writes TrackLatencyGVO records with the Thrift binary protocol into a memory buffer and reads
 * them back through a second buffer over the same bytes. One test round-trips a full record. The
 * other hand-writes an unknown list field followed by eventId alone, to check both that the reader
 * skips the unknown field and that it rejects a record with required fields left out.
 */
using Elroria.Legendsofhonor.Tracking;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

namespace Tests.Libs
{
	public class ThriftTrackingTests
	{
		private static TrackLatencyGVO ReadBack(TMemoryBuffer written)
		{
			TrackLatencyGVO read = new TrackLatencyGVO();
			// GetBuffer passes the written bytes to a fresh buffer, so the read starts from their
			// beginning.
			read.Read(new TBinaryProtocol(new TMemoryBuffer(written.GetBuffer())));
			return read;
		}

		[Fact]
		public void TrackingRecordRoundTrips()
		{
			TMemoryBuffer buffer = new TMemoryBuffer();
			new TrackLatencyGVO(141, "player-7", 12, 3, 1700000000, "login", -250).Write(new TBinaryProtocol(buffer));

			TrackLatencyGVO read = ReadBack(buffer);

			Assert.Equal(141, read.EventId);
			Assert.Equal("player-7", read.PlayerId);
			Assert.Equal(1700000000, read.Timestamp);
			Assert.Equal("login", read.EventType);
			Assert.Equal(-250, read.ResponseTime);
		}

		[Fact]
		public void UnknownContainerFieldIsSkippedAndMissingRequiredFieldFails()
		{
			// Field 9 is a list of structs that the record does not know; the record's own
			// fields stop after eventId, so the reader has to reject it as incomplete.
			TMemoryBuffer buffer = new TMemoryBuffer();
			TBinaryProtocol prot = new TBinaryProtocol(buffer);
			prot.WriteStructBegin(new TStruct("TrackLatencyGVO"));
			prot.WriteFieldBegin(new TField("extra", TType.List, 9));
			prot.WriteListBegin(new TList(TType.Struct, 1));
			prot.WriteFieldBegin(new TField("x", TType.Map, 1));
			prot.WriteMapBegin(new TMap(TType.String, TType.I64, 1));
			prot.WriteString("k");
			prot.WriteI64(5);
			// This stop ends the single struct inside the list; the binary protocol writes no end
			// marker for the list itself.
			prot.WriteFieldStop();
			prot.WriteFieldBegin(new TField("eventId", TType.I32, 1));
			prot.WriteI32(77);
			// Ends the record after eventId, leaving its other fields unwritten.
			prot.WriteFieldStop();

			TrackLatencyGVO read = new TrackLatencyGVO();
			TProtocolException e = Assert.Throws<TProtocolException>(() => read.Read(new TBinaryProtocol(new TMemoryBuffer(buffer.GetBuffer()))));

			Assert.Equal(TProtocolException.INVALID_DATA, e.Type);
			// eventId was read before the check failed, so its value stays set on the half-read
			// record.
			Assert.Equal(77, read.EventId);
		}
	}
}
