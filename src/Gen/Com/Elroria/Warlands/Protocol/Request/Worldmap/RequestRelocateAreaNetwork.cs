/*
 * Encodes and decodes a request that pairs an integer AreaId (field 1, varint) with an optional
 * embedded DataHexPointNetwork location (field 2, length-delimited). On read, key 8 sets AreaId,
 * key 18 decodes or merges the nested location through
 * DataHexPointNetwork.DeserializeLengthDelimited, and other keys are skipped unless their field
 * number is 0. On write, AreaId is always emitted; the location is serialized into a stream popped
 * from ProtocolParser.Stack so that its length is known, then written as a length prefix followed
 * by its bytes. The popped stream is pushed back at the end, whether or not a location was
 * written.
 */
using System;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap
{
    [global::System.Serializable]
    public class RequestRelocateAreaNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestRelocateAreaNetwork() { }
		/// <summary>
		/// Field 1. Negative values round trip through the ulong and int casts.
		/// </summary>
		public int AreaId { get; set; }
		/// <summary>
		/// Field 2. Null means the field is left out on write, and it stays null after decoding a
		/// message that has no field 2.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork NewAreaLocation { get; set; }

        /// <summary>
        /// Decodes into this object. AreaId is kept when field 1 is absent, and an existing
        /// NewAreaLocation is merged into, not replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return RequestRelocateAreaNetwork.Deserialize(buffer, this);
        }


		public static RequestRelocateAreaNetwork Deserialize(Stream stream)
		{
			RequestRelocateAreaNetwork instance = new RequestRelocateAreaNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestRelocateAreaNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestRelocateAreaNetwork instance = new RequestRelocateAreaNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestRelocateAreaNetwork DeserializeLength(Stream stream, int length)
		{
			RequestRelocateAreaNetwork instance = new RequestRelocateAreaNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestRelocateAreaNetwork Deserialize(byte[] buffer)
		{
			RequestRelocateAreaNetwork instance = new RequestRelocateAreaNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRelocateAreaNetwork Deserialize(byte[] buffer, RequestRelocateAreaNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestRelocateAreaNetwork Deserialize(Stream stream, RequestRelocateAreaNetwork instance)
		{
			// Reads until end of stream, so the stream must contain only this message.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// The int cast keeps the low 32 bits of the varint, which restores
						// negative values written as ten-byte varints.
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// 18 is (2 << 3) | 2, meaning field 2 with the length-delimited wire type. The
					// first occurrence creates the location; later ones are decoded into the
					// existing object, following protocol buffer merge rules for embedded
					// messages.
					case 18:
						if (instance.NewAreaLocation == null)
						instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
						Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
						continue;
					default:
						// Unrecognised keys, including known field numbers with an unexpected wire
						// type, are skipped; field number 0 aborts decoding.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		public static RequestRelocateAreaNetwork DeserializeLengthDelimited(Stream stream, RequestRelocateAreaNetwork instance)
		{
			// limit is the absolute end offset, equal to Position after the varint prefix plus the
			// prefix value. The nested location reads its own prefix inside this range.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// An exact match ends the message. Overshooting means a field, possibly the
					// nested location, ran past the declared length.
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
					case 18:
						if (instance.NewAreaLocation == null)
						instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
						Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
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

		public static RequestRelocateAreaNetwork DeserializeLength(Stream stream, int length, RequestRelocateAreaNetwork instance)
		{
			// Bounded by a caller-supplied length instead of a prefix; Position must be readable.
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
					case 18:
						if (instance.NewAreaLocation == null)
						instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
						Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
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
		
		
		public static void Serialize(Stream stream, RequestRelocateAreaNetwork instance)
		{
			// msField is used below as scratch space for the nested location and must be pushed
			// back at the end, including when the location is null.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// AreaId is always written, so an encoding without a location is at least the two
			// bytes 8, 0.
			stream.WriteByte(8);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.NewAreaLocation != null)
			{
				stream.WriteByte(18);
				// Clears bytes left over from earlier use of the same scratch stream; otherwise
				// the written length would include stale data.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.NewAreaLocation);
				// The nested length is only known after serializing into msField. Example: a
				// 4-byte location is written as 18, 4 followed by the 4 bytes.
				uint _size1 = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _size1);
				// GetBuffer exposes the underlying array, which can be longer than Length, so only
				// _size1 bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)_size1);
			}
			// Returning msField to the stack lets later Serialize calls reuse it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestRelocateAreaNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
			Serialize(ms, instance);
			return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestRelocateAreaNetwork instance)
		{
			// The whole message, including the nested location with its own prefix, is built in
			// memory first so that its total length can lead the output.
			byte[] data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
}
