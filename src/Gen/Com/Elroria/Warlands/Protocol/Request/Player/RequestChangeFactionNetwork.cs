/*
 * Converts a request that carries one integer field, FactionId, to and from protocol buffer bytes.
 * Reading looks for key byte 8 and decodes a varint into the int. Any other field is skipped.
 * Writing always emits the key and varint, even for 0, so the encoded form is never empty. The
 * wrapper overloads route stream, buffer and length-prefixed input through the two read loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
    [Serializable]
	public class RequestChangeFactionNetwork : IProtoBuf
	{
		#region Properties
		
        /// <summary>
        /// Defaults to 0, which is also what a message without field 1 leaves on a fresh instance.
        /// </summary>
        public int FactionId { get; set; }
  
		#endregion
        #region Implementation of IProtoBuf
		
		public IProtoBuf ToObject(byte[] buffer) {
			return Deserialize(buffer, this);
		}
			
		public static RequestChangeFactionNetwork Deserialize(Stream stream){
			var instance = new RequestChangeFactionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeFactionNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestChangeFactionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeFactionNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestChangeFactionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeFactionNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestChangeFactionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestChangeFactionNetwork Deserialize(byte[] buffer, RequestChangeFactionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestChangeFactionNetwork Deserialize(Stream stream, RequestChangeFactionNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
                    // 8 is field 1 with wire type 0, that is (1 << 3) | 0, the varint encoding.
                    case 8: // FactionId
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits
                        // in the default unchecked context. -1 is written as the ten-byte varint
                        // of 18446744073709551615, and the cast turns that back into -1.
                        instance.FactionId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                    default:
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeFactionNetwork DeserializeLengthDelimited(Stream stream, RequestChangeFactionNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static RequestChangeFactionNetwork DeserializeLength(Stream stream, int length, RequestChangeFactionNetwork instance) {
			long limit = stream.Position + length;
			while (true) {
				// Reading stops at limit, so bytes after this message in the same stream are left
				// for the caller.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
                    case 8: // FactionId
                        instance.FactionId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                        
                    default:
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Helper, writes the message to byte array
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestChangeFactionNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
			// Written even when FactionId is 0, so 0 encodes as the two bytes 8, 0 rather than
			// being left out.
			stream.WriteByte(8);
            // The cast widens the int with sign extension, so a negative id always takes ten
            // bytes, while 3 takes one.
            ProtocolParser.WriteUInt64(stream, (ulong) instance.FactionId);
			
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestChangeFactionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeFactionNetwork instance)
		{
			// For FactionId 3 the body is 8, 3, and the output is its length 2 followed by the
			// body: 2, 8, 3.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
}
