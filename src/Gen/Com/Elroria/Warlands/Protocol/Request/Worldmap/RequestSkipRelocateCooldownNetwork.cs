/*
 * Encodes and decodes a message with an integer AreaId as field 1 and an optional nested
 * NewAreaLocation hex-point message as field 2. AreaId is always emitted as tag 8 followed by a
 * varint. NewAreaLocation is emitted only when it is non-null, as tag 18, then its encoded length,
 * then its bytes, which are staged in a pooled scratch stream. On decode, tag 18 goes to the
 * nested type's own length-delimited reader, which creates the location if it is absent or merges
 * into it if present. Unrecognised keys are decoded and skipped, and all three Deserialize
 * overloads share this per-byte dispatch and differ only in their stopping rule.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap
{   
    /// <summary>
    /// Auto generated code from .proto file. Changed to automatically implement Interface IProtoBuf.
    /// </summary>

[Serializable]
    public class RequestSkipRelocateCooldownNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf
    {

		public RequestSkipRelocateCooldownNetwork() {}
		public int AreaId { get; set; }
        public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork NewAreaLocation { get; set; }

        /// <summary>
        /// Parses into this instance, so a location already set before the call is updated in place
        /// rather than replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize (buffer, this); }
	
		public static RequestSkipRelocateCooldownNetwork Deserialize(Stream stream)	{
			var instance = new RequestSkipRelocateCooldownNetwork();
			Deserialize(stream, instance);
			return instance;
		}


		public static RequestSkipRelocateCooldownNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestSkipRelocateCooldownNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestSkipRelocateCooldownNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestSkipRelocateCooldownNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork Deserialize(byte[] buffer, RequestSkipRelocateCooldownNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork Deserialize(Stream stream, RequestSkipRelocateCooldownNetwork instance)
		{
			// Reading stops only at end of stream; a trailing second message in the same stream
			// would be merged into this one.
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				switch (b)
				{
				
					// Tag 8 is field 1 with wire type 0, small enough to match as one byte.
					case 8:
						// Casting the 64-bit varint back to int keeps its low 32 bits, which
						// reverses the sign extension done when writing.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Tag 18 is field 2 with wire type 2; the bytes after it are a length and then
					// the nested location's encoding.
					case 18:
						// Allocating only when null means repeated location fields merge into one
						// object, following protobuf's rule for embedded messages.
						if(instance.NewAreaLocation == null)
							instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
						continue;
				}

				// Keys not matched above, such as any field added to the schema later, are fully
				// decoded and then skipped.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork DeserializeLengthDelimited(Stream stream, RequestSkipRelocateCooldownNetwork instance)
		{
			// The prefix gives a relative size; adding Position makes it an absolute end, e.g.
			// prefix 6 read at Position 10 gives end 16.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.NewAreaLocation == null)
							instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// With end 16, a final field whose payload finishes at 18 stops the loop at 18 and
			// triggers this exception.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RequestSkipRelocateCooldownNetwork DeserializeLength(Stream stream, int length, RequestSkipRelocateCooldownNetwork instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.NewAreaLocation == null)
							instance.NewAreaLocation = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NewAreaLocation);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}


		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
        public static void Serialize(Stream stream, RequestSkipRelocateCooldownNetwork instance)
		{
            // Takes a reusable scratch stream from the shared pool, which is pushed back once the
            // nested location has been copied out.
            var ms = ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			// With AreaId 7 and no location, the entire encoding is the two bytes 08 07.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.NewAreaLocation != null)
			{
				stream.WriteByte(18);
				// Truncating the pooled stream clears stale bytes and resets Position to 0, so
				// ms.Length afterwards counts only this location's bytes.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(ms, instance.NewAreaLocation);
				uint msLength = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, msLength);
				// Only msLength bytes are copied because GetBuffer returns the whole backing
				// array, which may include unused capacity past the written data.
				stream.Write(ms.GetBuffer(), 0, (int)msLength);
			}

			ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(RequestSkipRelocateCooldownNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestSkipRelocateCooldownNetwork instance)
		{
			// The full encoding is produced first so its length can go into the prefix ahead of
			// the bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
    }
}
