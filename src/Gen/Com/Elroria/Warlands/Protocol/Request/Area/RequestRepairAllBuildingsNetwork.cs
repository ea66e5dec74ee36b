/*
 * Encodes and decodes a request that carries one integer, AreaId, as protocol buffer field 1 with
 * varint encoding. The decoders recognise key byte 8 directly and hand any other key to ReadKey,
 * which rejects field number 0 and otherwise lets SkipKey step over the field. Three decode entry
 * points differ only in where they stop: end of stream, a varint length prefix, or a caller-given
 * length. Serialize always writes key 8 and the value, even when AreaId is 0, and the to-bytes and
 * length-delimited helpers build on it.
 */
using System;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    [global::System.Serializable]
    public class RequestRepairAllBuildingsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestRepairAllBuildingsNetwork() { }
		/// <summary>
		/// Travels as field 1. Negative values survive a round trip because Serialize widens
		/// through ulong and the decoders narrow back to int.
		/// </summary>
		public int AreaId { get; set; }

        /// <summary>
        /// Decodes into this object, so AreaId keeps its previous value when the buffer has no
        /// field 1.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return RequestRepairAllBuildingsNetwork.Deserialize(buffer, this);
        }


		public static RequestRepairAllBuildingsNetwork Deserialize(Stream stream)
		{
			RequestRepairAllBuildingsNetwork instance = new RequestRepairAllBuildingsNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestRepairAllBuildingsNetwork instance = new RequestRepairAllBuildingsNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork DeserializeLength(Stream stream, int length)
		{
			RequestRepairAllBuildingsNetwork instance = new RequestRepairAllBuildingsNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork Deserialize(byte[] buffer)
		{
			RequestRepairAllBuildingsNetwork instance = new RequestRepairAllBuildingsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork Deserialize(byte[] buffer, RequestRepairAllBuildingsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork Deserialize(Stream stream, RequestRepairAllBuildingsNetwork instance)
		{
			// Reads until end of stream, so the stream must hold only this message.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// 8 is (1 << 3) | 0, meaning field 1 with wire type varint. A repeated field 1
					// overwrites the earlier value, so the last one wins.
					case 8:
						// The int cast keeps the low 32 bits. Example: -1 is written as the
						// ten-byte varint of 0xFFFFFFFFFFFFFFFF and reads back as -1.
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other key, including field 1 sent with a different wire type, is
						// decoded here and skipped, unless its field number is 0.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestRepairAllBuildingsNetwork DeserializeLengthDelimited(Stream stream, RequestRepairAllBuildingsNetwork instance)
		{
			// limit is the absolute offset just past the message: Position after the prefix plus
			// the prefix value.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly on limit is success; overshooting means a field crossed the
					// declared boundary.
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
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

		public static RequestRepairAllBuildingsNetwork DeserializeLength(Stream stream, int length, RequestRepairAllBuildingsNetwork instance)
		{
			// The caller gives the byte count, so no prefix is read; stream.Position must be
			// readable.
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
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
		
		
		public static void Serialize(Stream stream, RequestRepairAllBuildingsNetwork instance)
		{
			// The entry taken from ProtocolParser.Stack is not used for a single varint field and
			// is returned unchanged at the end.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// The key is written unconditionally, so a zero AreaId still costs two bytes, 8 and 0.
			// Example: AreaId 150 encodes as 8, 0x96, 0x01.
			stream.WriteByte(8);
			// A negative AreaId becomes a large ulong and takes ten varint bytes.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestRepairAllBuildingsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
			Serialize(ms, instance);
			return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestRepairAllBuildingsNetwork instance)
		{
			// Serializing to an array first gives the length that must precede the message, e.g.
			// prefix 2 followed by 8, 0 when AreaId is 0.
			byte[] data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
}
