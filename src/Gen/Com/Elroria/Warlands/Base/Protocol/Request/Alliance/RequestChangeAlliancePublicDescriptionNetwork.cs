/*
 * Converts a request that carries one optional text field, NewPublicDescription, to and from
 * protocol buffer bytes. Every Deserialize overload ends in one of two loops. One reads until the
 * stream runs out; the other stops at a byte limit taken from a length prefix. Serialize writes
 * the field as key 10 followed by a length-prefixed UTF-8 string, and the byte-array and
 * length-delimited writers are built on top of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
    [Serializable]
	public class RequestChangeAlliancePublicDescriptionNetwork : IProtoBuf
	{
		#region Properties
		
        public string NewPublicDescription { get; set; }
  
		#endregion
        #region Implementation of IProtoBuf
		
		/// <summary>
		/// Fills this object in place instead of creating a new one, so a field missing from the
		/// buffer keeps whatever value the object already held.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer) {
			return Deserialize(buffer, this);
		}
			
		public static RequestChangeAlliancePublicDescriptionNetwork Deserialize(Stream stream){
			var instance = new RequestChangeAlliancePublicDescriptionNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestChangeAlliancePublicDescriptionNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new RequestChangeAlliancePublicDescriptionNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestChangeAlliancePublicDescriptionNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new RequestChangeAlliancePublicDescriptionNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static RequestChangeAlliancePublicDescriptionNetwork Deserialize(byte[] buffer)
		{
			var instance = new RequestChangeAlliancePublicDescriptionNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RequestChangeAlliancePublicDescriptionNetwork Deserialize(byte[] buffer, RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads keys until ReadByte returns -1, so the rest of the stream is treated as one
		/// message. An empty stream returns the instance unchanged. If field 1 appears twice, the
		/// later value overwrites the earlier one.
		/// </summary>
		public static RequestChangeAlliancePublicDescriptionNetwork Deserialize(Stream stream, RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
                    // 10 is field 1 with wire type 2, that is (1 << 3) | 2, the length-delimited
                    // encoding used for strings.
                    case 10: // NewPublicDescription
                        instance.NewPublicDescription = ProtocolParser.ReadString(stream);
                        continue;

                    default:
					    // Any other byte begins a key, and ReadKey reads the rest of its varint.
					    // Unknown fields are then skipped, but field 0 is never valid and stops
					    // the read with an exception.
					    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					    if (key.Field == 0)
						    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
					    ProtocolParser.SkipKey(stream, key);
					    continue;
				}
			}
			return instance;
		}
		
		public static RequestChangeAlliancePublicDescriptionNetwork DeserializeLengthDelimited(Stream stream, RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static RequestChangeAlliancePublicDescriptionNetwork DeserializeLength(Stream stream, int length, RequestChangeAlliancePublicDescriptionNetwork instance) {
			// The stream must report Position. The loop ends exactly at limit and throws if a
			// field read went past it.
			long limit = stream.Position + length;
			while (true) {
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
                    case 10: // NewPublicDescription
                        instance.NewPublicDescription = ProtocolParser.ReadString(stream);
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
		
		public static void Serialize(Stream stream, RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			
            // A null description is left out, so a fresh instance reads it back as null. An empty
            // string is still written, as the two bytes 10, 0. For "ab" the output is 10, 2, 97,
            // 98: key, length, then the UTF-8 bytes.
            if (instance.NewPublicDescription != null)
            {
                stream.WriteByte(10);
                ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NewPublicDescription));
            }
			
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestChangeAlliancePublicDescriptionNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
}
