/*
 * Converts a response message between the protocol buffer wire format and an object holding a
 * status code, a list of entity updates, a list of accepted-offer indices and three integers. Each
 * Deserialize overload leads into one of three parsing loops, which differ only in where they
 * stop: at the end of the stream, after a varint length prefix, or after a byte count the caller
 * gives. Each loop dispatches on the first key byte, merges into the supplied instance and skips
 * unknown fields. Serialize writes the fields in field-number order, using a pooled MemoryStream
 * from ProtocolParser.Stack to measure nested messages before copying them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer
{
	[global::System.Serializable]
	public class ResponsePrivateOfferStateChangeNetwork : IProtoBuf
	{
		public ResponsePrivateOfferStateChangeNetwork()
		{
		}
		
		
		/// <summary>
		/// Field 1, a nested message; it stays null when absent from the input, and Serialize then
		/// omits it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated; the deserializers create the list if it is null and only ever append,
		/// so reading into a reused instance accumulates entries.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3, repeated; each element is written as its own key and varint pair.
		/// </summary>
		public List<int> IndicesOfAcceptedOffer { get; set; }
		/// <summary>
		/// Fields 4 to 6 are varint ints. A negative value is cast to ulong and so sign-extended:
		/// -1 is written as ten bytes and reads back as -1, because the int cast keeps the low 32
		/// bits.
		/// </summary>
		public int Iteration { get; set; }
		public int QuestId { get; set; }
		public int StateId { get; set; }
		
		/// <summary>
		/// Parses into this instance rather than a new one, so list entries already present are
		/// kept and new ones are added after them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponsePrivateOfferStateChangeNetwork.Deserialize(buffer, this);
		}
		
		public static ResponsePrivateOfferStateChangeNetwork Deserialize(Stream stream)
		{
			ResponsePrivateOfferStateChangeNetwork instance = new ResponsePrivateOfferStateChangeNetwork();
			ResponsePrivateOfferStateChangeNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static ResponsePrivateOfferStateChangeNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponsePrivateOfferStateChangeNetwork instance = new ResponsePrivateOfferStateChangeNetwork();
			ResponsePrivateOfferStateChangeNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponsePrivateOfferStateChangeNetwork DeserializeLength(Stream stream, int length)
		{
			ResponsePrivateOfferStateChangeNetwork instance = new ResponsePrivateOfferStateChangeNetwork();
			ResponsePrivateOfferStateChangeNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static	ResponsePrivateOfferStateChangeNetwork Deserialize(byte[] buffer)
		{
			ResponsePrivateOfferStateChangeNetwork instance = new ResponsePrivateOfferStateChangeNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponsePrivateOfferStateChangeNetwork.Deserialize(ms, instance);
			return instance;
		}
		public static ResponsePrivateOfferStateChangeNetwork Deserialize(byte[] buffer, ResponsePrivateOfferStateChangeNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				ResponsePrivateOfferStateChangeNetwork.Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads key and value pairs until ReadByte returns -1, so the stream must hold one message
		/// and nothing after it.
		/// </summary>
		public static ResponsePrivateOfferStateChangeNetwork Deserialize(Stream stream, ResponsePrivateOfferStateChangeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.IndicesOfAcceptedOffer == null)
				instance.IndicesOfAcceptedOffer = new List<int>();
			while (true)
			{
				// A one-byte key is (field << 3) | wire type: 10 is field 1 with wire type 2
				// (length-delimited), and 24 is field 3 with wire type 0 (varint). Any other key,
				// including a multi-byte one, falls through to ReadKey below.
				int k = stream.ReadByte();
				if (k == -1)
					break;
				switch (k)
				{
					case 10:
					{
						// A second occurrence of field 1 is merged into the existing status object
						// instead of replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 24:
					{
						instance.IndicesOfAcceptedOffer.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					}
					case 32:
					{
						instance.Iteration = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 48:
					{
						instance.StateId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				// Any unmatched byte starts the key of an unknown field. ReadKey finishes decoding
				// it, and SkipKey consumes its value by wire type so that later fields stay
				// aligned.
				var key = ProtocolParser.ReadKey((byte)k, stream);
				// Field number 0 is never valid, so this means the stream is misaligned or
				// corrupt.
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponsePrivateOfferStateChangeNetwork DeserializeLengthDelimited(Stream stream, ResponsePrivateOfferStateChangeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.IndicesOfAcceptedOffer == null)
				instance.IndicesOfAcceptedOffer = new List<int>();
			// The prefix is turned into an absolute end position, which needs a stream that
			// reports Position. A one-byte prefix of 5 read at position 20 leaves Position at 21,
			// so the end is 26.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int k = stream.ReadByte();
				// Here end of stream is an error, because the prefix promised more bytes.
				if (k == -1)
					throw new System.IO.EndOfStreamException();
				switch (k)
				{
					case 10:
					{
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 24:
					{
						instance.IndicesOfAcceptedOffer.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					}
					case 32:
					{
						instance.Iteration = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 48:
					{
						instance.StateId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				var key = ProtocolParser.ReadKey((byte)k, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// The loop stops once Position reaches or passes the end, so a value that ran across
			// the boundary leaves Position beyond it and is rejected.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Like the length-delimited form, but the caller passes the body size, so no prefix is
		/// read.
		/// </summary>
		public static ResponsePrivateOfferStateChangeNetwork DeserializeLength(Stream stream, int length, ResponsePrivateOfferStateChangeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.IndicesOfAcceptedOffer == null)
				instance.IndicesOfAcceptedOffer = new List<int>();
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int k = stream.ReadByte();
				if (k == -1)
					throw new System.IO.EndOfStreamException();
				switch (k)
				{
					case 10:
					{
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					case 24:
					{
						instance.IndicesOfAcceptedOffer.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					}
					case 32:
					{
						instance.Iteration = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.QuestId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 48:
					{
						instance.StateId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				var key = ProtocolParser.ReadKey((byte)k, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponsePrivateOfferStateChangeNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponsePrivateOfferStateChangeNetwork instance)
		{
			// The pooled scratch stream is reused for every nested message and pushed back to the
			// pool at the end.
			var msField = ProtocolParser.Stack.Pop();
		
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing the length drops the previous nested message. GetBuffer returns the
				// whole backing array, which can be longer, so only the first length bytes are
				// copied.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The wire format needs the nested length before the body, which is why the body
				// is first serialized into the scratch stream.
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.IndicesOfAcceptedOffer != null)
			{
				foreach (var i in instance.IndicesOfAcceptedOffer)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
			}
			// These three fields are written every time, even when zero, unlike the nullable
			// fields above.
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Iteration);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.StateId);

			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponsePrivateOfferStateChangeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				ResponsePrivateOfferStateChangeNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The whole message is built into an array first, because its varint length must go out
		/// before the body. This is the layout DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponsePrivateOfferStateChangeNetwork instance)
		{
			byte[] buffer = ResponsePrivateOfferStateChangeNetwork.SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
