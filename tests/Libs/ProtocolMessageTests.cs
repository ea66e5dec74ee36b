/*
 * Builds one RequestSendToKingdomNetwork and checks it through the SilentOrbit protocol buffer
 * code in three ways: a plain byte round trip, a stream with unknown fields ahead of the known
 * ones, and a length-prefixed stream cut short. AssertSame holds the field checks that the first
 * two tests share, so each test only differs in how the bytes are produced.
 */
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using SilentOrbit.ProtocolBuffers;
using Xunit;

namespace Tests.Libs
{
	public class ProtocolMessageTests
	{
		private static RequestSendToKingdomNetwork Request()
		{
			// Negative, zero and large values and a nested enum field make the round trip cover
			// more than small positive numbers.
			return new RequestSendToKingdomNetwork
			{
				SourceAreaId = -1,
				TargetAreaId = 300,
				KeyValuePairs = new List<DataIntegerTupleNetwork>
				{
					new DataIntegerTupleNetwork { Value1 = 7, Value2 = 1000000 },
					new DataIntegerTupleNetwork { Value1 = 0, Value2 = -5 },
				},
				Premium = true,
				TransferType = new DataTransferTypeNetwork { Value = DataTransferTypeNetwork.DataTransferTypeType.SOLDIERS },
			};
		}

		private static void AssertSame(RequestSendToKingdomNetwork read)
		{
			Assert.Equal(-1, read.SourceAreaId);
			Assert.Equal(300, read.TargetAreaId);
			Assert.Equal(2, read.KeyValuePairs.Count);
			Assert.Equal(1000000, read.KeyValuePairs[0].Value2);
			Assert.Equal(-5, read.KeyValuePairs[1].Value2);
			Assert.True(read.Premium);
			Assert.Equal(DataTransferTypeNetwork.DataTransferTypeType.SOLDIERS, read.TransferType.Value);
		}

		[Fact]
		public void RequestRoundTripsThroughProtocolParser()
		{
			byte[] bytes = Request().ToBytes();

			// ToObject returns object, hence the cast.
			AssertSame((RequestSendToKingdomNetwork)new RequestSendToKingdomNetwork().ToObject(bytes));
		}

		[Fact]
		public void FieldsUnknownToTheReaderAreSkipped()
		{
			// A newer sender's fields 20 (bytes, two-byte key) and 21 (fixed64) sit among the known ones.
			MemoryStream stream = new MemoryStream();
			// The key 20 << 3 | 2 is 162, above 127, so it takes two varint bytes.
			ProtocolParser.WriteUInt32(stream, 20 << 3 | (uint)Wire.LengthDelimited);
			ProtocolParser.WriteBytes(stream, new byte[] { 1, 2, 3 });
			ProtocolParser.WriteUInt32(stream, 21 << 3 | (uint)Wire.Fixed64);
			// Eight zero bytes are the fixed64 payload that the key announces.
			stream.Write(new byte[8], 0, 8);
			// The known fields follow the unknown ones, so the reader has to skip both before it
			// reaches them.
			RequestSendToKingdomNetwork.Serialize(stream, Request());
			stream.Position = 0;

			AssertSame(RequestSendToKingdomNetwork.Deserialize(stream));
		}

		[Fact]
		public void LengthDelimitedMessageCutShortFails()
		{
			MemoryStream stream = new MemoryStream();
			// The length prefix announces more bytes than remain once three are cut, so the reader
			// runs out of data partway through the message.
			RequestSendToKingdomNetwork.SerializeLengthDelimited(stream, Request());
			stream.SetLength(stream.Length - 3);
			stream.Position = 0;

			Assert.ThrowsAny<IOException>(() => RequestSendToKingdomNetwork.DeserializeLengthDelimited(stream));
		}
	}
}
