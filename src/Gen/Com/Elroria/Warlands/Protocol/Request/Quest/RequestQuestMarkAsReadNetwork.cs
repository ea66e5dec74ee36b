/*
 * Encodes and decodes a one-field request whose QuestId travels as protocol buffer field 1,
 * varint-encoded. On read, the key byte 8 is matched directly and stores the value; every other
 * key is parsed by ReadKey, rejected if its field number is 0, and skipped by wire type. The
 * decoders stop at end of stream, at a limit taken from a varint prefix, or at a limit the caller
 * supplies. Serialize always emits the key and value, and the byte-array and length-delimited
 * writers call it.
 */
using System;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Quest
{
    [global::System.Serializable]
    public class RequestQuestMarkAsReadNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestQuestMarkAsReadNetwork() { }
		/// <summary>
		/// Carried as field 1; the ulong cast on write and the int cast on read let negative values
		/// round trip.
		/// </summary>
		public int QuestId { get; set; }

        /// <summary>
        /// Fills this existing object, so a buffer without field 1 leaves QuestId as it was.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return RequestQuestMarkAsReadNetwork.Deserialize(buffer, this);
        }


		public static RequestQuestMarkAsReadNetwork Deserialize(Stream stream)
		{
			RequestQuestMarkAsReadNetwork instance = new RequestQuestMarkAsReadNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestQuestMarkAsReadNetwork instance = new RequestQuestMarkAsReadNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork DeserializeLength(Stream stream, int length)
		{
			RequestQuestMarkAsReadNetwork instance = new RequestQuestMarkAsReadNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork Deserialize(byte[] buffer)
		{
			RequestQuestMarkAsReadNetwork instance = new RequestQuestMarkAsReadNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork Deserialize(byte[] buffer, RequestQuestMarkAsReadNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork Deserialize(Stream stream, RequestQuestMarkAsReadNetwork instance)
		{
			// Ends only when ReadByte returns -1, so everything left in the stream is treated as
			// this message.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key byte 8 is field 1 with wire type 0. If field 1 appears twice, the second
					// value replaces the first.
					case 8:
						// The varint is read as 64 bits and narrowed, keeping the low 32 bits; a
						// value written from -5 comes back as -5.
						instance.QuestId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Keys other than 8 are fully decoded here; a field number of 0 aborts,
						// and anything else is skipped so that extra fields do not break decoding.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork DeserializeLengthDelimited(Stream stream, RequestQuestMarkAsReadNetwork instance)
		{
			// The varint prefix gives the message length; adding Position after reading it turns
			// that into an absolute end offset. Example: prefix 2 at offset 0 gives limit 3.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Exactly reaching limit ends the loop; being past it means a field extended
					// beyond the prefix's length.
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// A stream that ends before limit throws instead of returning a partly filled
				// object.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.QuestId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestQuestMarkAsReadNetwork DeserializeLength(Stream stream, int length, RequestQuestMarkAsReadNetwork instance)
		{
			// The length comes from the caller instead of a prefix; the stream must support
			// reading Position.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.QuestId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		
		public static void Serialize(Stream stream, RequestQuestMarkAsReadNetwork instance)
		{
			// The popped stack entry is not needed for this message and is pushed back after the
			// field is written.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// The key is written even when QuestId is 0, so the smallest encoding is the two bytes
			// 8, 0; QuestId 300 gives 8, 0xAC, 0x02.
			stream.WriteByte(8);
			// A negative QuestId widens to a large ulong and therefore takes ten varint bytes.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.QuestId);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestQuestMarkAsReadNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
			Serialize(ms, instance);
			return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestQuestMarkAsReadNetwork instance)
		{
			// The message is encoded to an array first so that its length can be written ahead of
			// it as a varint.
			byte[] data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
}
