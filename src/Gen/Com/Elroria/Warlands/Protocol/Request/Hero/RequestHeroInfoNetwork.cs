/*
 * Encodes and decodes a message with one integer field, HeroId, in protocol buffer wire format
 * using the SilentOrbit parser helpers. Decoding comes in three framings that share one field
 * switch: read to end of stream, read a varint length prefix first, or read a byte count the
 * caller supplies. The byte-array and allocate-new overloads all end in one of these three.
 * Encoding always writes field 1, and the length-delimited form serializes to a temporary array
 * first so the size is known before the prefix is written.
 */
using System;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Hero
{
	[global::System.Serializable]
	public class RequestHeroInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public RequestHeroInfoNetwork()
		{
		}
		
		/// <summary>
		/// Field 1, wire type 0. It is written on every Serialize, even when zero, and a decode
		/// whose input lacks the field keeps whatever value is already here.
		/// </summary>
		public int HeroId { get; set; }
		
		/// <summary>
		/// Fills this same object rather than a new one, so properties absent from buffer keep
		/// their current values.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork Deserialize(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads key bytes until ReadByte reports end of stream, so the rest of the stream is taken
		/// as this message; an empty stream returns the instance unchanged.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Key byte 8 is field 1 with wire type 0, (1 << 3) | 0. Only this exact single
					// byte takes the fast path; anything else goes to the general key reader
					// below.
					case 8:

						// The varint is read as 64 bits and cast to int, keeping the low 32 bits,
						// so a negative HeroId written sign-extended (for example -1 as
						// 0xFFFFFFFFFFFFFFFF) comes back as -1.
						instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				// Unknown or multi-byte keys are decoded in full here; field number 0 never names
				// a real field, so it is treated as a corrupt stream.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				// Consumes the value of an undeclared field according to its wire type, so the
				// next key is read from the right position.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			// The prefix counts the bytes after itself, so the end position is fixed only once the
			// prefix has been read. Example: a prefix of 2 read at position 10 leaves the stream
			// at 11, giving limit 13.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly on the limit ends the message; landing beyond it means a value
				// straddled the declared length, which is rejected.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				// Running out of data before the limit is an error here, unlike the unframed
				// Deserialize, where end of stream is the normal stop.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:

						instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			// No prefix is read; a length of 0 returns at once without reading the stream.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:

						instance.HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes no length prefix, so the output stands alone only if the reader reads to end of
		/// stream or is given the length separately.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			// Key for field 1 as a varint; it is written even when HeroId is 0, so a zero value
			// still costs two bytes.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Example: HeroId 300 encodes as 8, 0xAC, 0x02, so the prefix written first is 3 and the
		/// stream receives 3, 8, 0xAC, 0x02.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork instance)
		{
			byte[] data = global::Gen.Com.Elroria.Warlands.Protocol.Request.Hero.RequestHeroInfoNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
