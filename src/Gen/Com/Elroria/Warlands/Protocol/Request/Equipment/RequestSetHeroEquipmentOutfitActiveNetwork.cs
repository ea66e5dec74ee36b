/*
 * Encodes and decodes a message with two integers: HeroId as field 1 and OutfitId as field 2, both
 * as varints. Serialize always writes both tags, 8 and then 16, even when a value is zero, so
 * HeroId 5 with OutfitId 2 becomes the four bytes 08 05 10 02. Each Deserialize overload
 * recognises the two known tags by their single first byte and sends every other key to the
 * generic reader, which skips it. If a field appears twice, the later value overwrites the earlier
 * one.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Protocol.Request.Equipment
{   
    /// <summary>
    /// Auto generated code from .proto file. Changed to automatically implement Interface IProtoBuf.
    /// </summary>

[Serializable]
    public class RequestSetHeroEquipmentOutfitActiveNetwork: SilentOrbit.ProtocolBuffers.IProtoBuf
    {

		public RequestSetHeroEquipmentOutfitActiveNetwork() {}
		public int HeroId { get; set; }
		public int OutfitId { get; set; }

        /// <summary>
        /// Decodes into this existing instance, so a field missing from the buffer keeps its
        /// current value instead of being reset to zero.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize (buffer, this); }
	
		public static RequestSetHeroEquipmentOutfitActiveNetwork Deserialize(Stream stream)	{
			var instance = new RequestSetHeroEquipmentOutfitActiveNetwork();
			Deserialize(stream, instance);
			return instance;
		}


		public static RequestSetHeroEquipmentOutfitActiveNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestSetHeroEquipmentOutfitActiveNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestSetHeroEquipmentOutfitActiveNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestSetHeroEquipmentOutfitActiveNetwork();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork Deserialize(byte[] buffer, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork Deserialize(Stream stream, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// Reads up to end of stream, so every remaining byte belongs to this message.
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				switch (b)
				{
				
					// Tag 8 is (1 << 3) | 0, meaning field 1 with the varint wire type, which fits
					// in one byte and can be matched before full key decoding.
					case 8:
						// Narrowing the 64-bit value keeps its low 32 bits, so a negative id
						// written as a ten-byte varint reads back unchanged; -1 round-trips as -1.
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Tag 16 is (2 << 3) | 0, meaning field 2 as a varint.
					case 16:
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				// Any other first byte, including the first byte of a multi-byte key for a higher
				// field number, is decoded in full here and then skipped.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork DeserializeLengthDelimited(Stream stream, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Converts the relative prefix into an absolute end offset, so the loop below stops
			// exactly at this message's boundary.
			length += stream.Position;
			while (stream.Position < length)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)b, stream);
				var field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws if the last field's payload overran the declared end.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static RequestSetHeroEquipmentOutfitActiveNetwork DeserializeLength(Stream stream, int length, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// The limit is computed from the caller's count rather than from a prefix, with the
			// same overrun check afterwards.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (b)
				{
				
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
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
		
        public static void Serialize(Stream stream, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
            var ms = ProtocolParser.Stack.Pop();
			
			// Field 1 is written unconditionally, so a HeroId of 0 still costs two bytes, 08 00.
			stream.WriteByte(8);
			// The int is sign-extended to ulong, so negative ids take ten varint bytes; a positive
			// 300 encodes as AC 02.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OutfitId);

			ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// For the 08 05 10 02 example, the output is the prefix 04 followed by those four
			// bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
    }
}
