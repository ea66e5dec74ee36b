/*
 * Encodes and decodes a request that carries an integer offer id and an optional nested
 * DataActionNetwork message, in protocol-buffers wire format. Reading dispatches on the raw first
 * key byte: 8 and 18 are the one-byte keys for field 1 (varint) and field 2 (length-delimited).
 * Any other key is parsed in full and its value skipped. The three read loops share this dispatch
 * and differ only in their stop condition. Serialize borrows a scratch MemoryStream from
 * ProtocolParser.Stack to encode the nested message before its length is known, then returns the
 * stream to the pool.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer
{
	[global::System.Serializable]
	public class RequestPrivateOfferActionNetwork : IProtoBuf
	{
		/// <summary>
		/// Read back with an unchecked cast from a 64-bit varint, so a negative id written as a
		/// 10-byte varint keeps its sign; for example, -1 round-trips as -1.
		/// </summary>
		public int OfferId { get; set; }
		public Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork PrivateOfferActionType { get; set; }

		public RequestPrivateOfferActionNetwork() { }

		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static RequestPrivateOfferActionNetwork Deserialize(Stream stream)
		{
			var instance = new RequestPrivateOfferActionNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestPrivateOfferActionNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestPrivateOfferActionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestPrivateOfferActionNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestPrivateOfferActionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestPrivateOfferActionNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestPrivateOfferActionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestPrivateOfferActionNetwork Deserialize(byte[] buffer, RequestPrivateOfferActionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestPrivateOfferActionNetwork Deserialize(Stream stream, RequestPrivateOfferActionNetwork instance)
		{
			while (true)
			{
				int _x = stream.ReadByte();
				if (_x == -1)
					break;
				switch (_x)
				{
					// Key byte 8 is field 1 with wire type 0 (1 << 3 | 0); if field 1 appears
					// twice, the later value overwrites the earlier one.
					case 8:
					{
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
					// Key byte 18 is field 2 with wire type 2 (2 << 3 | 2), a length-prefixed
					// embedded message.
					case 18:
						// When decoding into an existing instance, a nested message that is
						// already present is merged into rather than replaced, following the
						// protocol-buffers rule for embedded messages.
						if(instance.PrivateOfferActionType == null)
							instance.PrivateOfferActionType = Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
						continue;
				
				}
				
				// Keys that match no case above are decoded starting from this byte and their
				// values skipped; this includes multi-byte keys for higher field numbers.
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrivateOfferActionNetwork DeserializeLengthDelimited(Stream stream, RequestPrivateOfferActionNetwork instance)
		{
			// The varint length prefix plus the current position gives the absolute offset where
			// this message ends.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				// Hitting the end of the stream before limit is an error, because the prefix
				// promised more bytes than the stream holds.
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				switch (_x)
				{
					case 8:
					{
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
					case 18:
						if(instance.PrivateOfferActionType == null)
							instance.PrivateOfferActionType = Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
						continue;
				
				}
				
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public static RequestPrivateOfferActionNetwork DeserializeLength(Stream stream, int length, RequestPrivateOfferActionNetwork instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int _x = stream.ReadByte();
				if (_x == -1)
					throw new System.IO.EndOfStreamException();
				switch (_x)
				{
					case 8:
					{
						instance.OfferId = (int)ProtocolParser.ReadUInt64(stream);
						
						continue;
					}
					case 18:
						if(instance.PrivateOfferActionType == null)
							instance.PrivateOfferActionType = Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DeserializeLengthDelimited(stream, instance.PrivateOfferActionType);
						continue;
				
				}
				
				var key = ProtocolParser.ReadKey((byte)_x, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestPrivateOfferActionNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// Field 1 is written even when OfferId is 0. A negative id widens to a 64-bit value
			// and takes 10 bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OfferId);
			// A null nested message writes no field 2 at all, so a reader of these bytes leaves
			// PrivateOfferActionType null.
			if(instance.PrivateOfferActionType != null)
			{
				stream.WriteByte(18);
				// The pooled stream may still hold bytes from an earlier use, so its length is
				// reset before the nested message is encoded into it.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.Serialize(ms, instance.PrivateOfferActionType);
				uint length = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the backing array, which can be longer than the data, so only
				// ms.Length bytes are copied.
				stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(RequestPrivateOfferActionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestPrivateOfferActionNetwork instance)
		{
			// For OfferId 5 and no nested message, the body is the two bytes 8, 5, so this writes
			// the length 2 followed by 8, 5.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
