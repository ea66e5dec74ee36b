/*
 * Converts a record of two integers, XmlId and Value, to and from protobuf wire bytes using
 * ProtocolParser from SilentOrbit.ProtocolBuffers. Each static Deserialize overload that returns a
 * new object creates an empty instance and passes it to the overload that fills a given instance.
 * The byte-array forms first wrap the buffer in a MemoryStream. Writing is layered: Serialize
 * emits the fields, SerializeToBytes collects them into an array, and SerializeLengthDelimited
 * puts a length prefix in front.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data
{
	[System.Serializable]
	public class DataIntInventoryEntryNetwork : IProtoBuf
	{
		public DataIntInventoryEntryNetwork()
		{
		}
				
		/// <summary>
		/// Fills this object rather than a new one, so fields missing from the buffer keep their
		/// current values, and then returns this.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
				
		public int XmlId { get; set; }
		public int Value { get; set; }
		
		#region Network read
		public static DataIntInventoryEntryNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIntInventoryEntryNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIntInventoryEntryNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			// The loop ends only when ReadByte reports end of stream, so everything left in the
			// stream is read as one message; bytes of a following record would be parsed as more
			// fields.
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 8 is field 1 and key 16 is field 2, both varints. The 64-bit read is
					// cast to int, which keeps the low 32 bits, so a negative value written
					// sign-extended comes back intact: -1 arrives as ten bytes meaning
					// 0xFFFFFFFFFFFFFFFF and casts back to -1.
					case 8:
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				// Any other first byte, including the start of a multi-byte key, is decoded as a
				// full key and its value is skipped, so unknown fields are ignored. Field number 0
				// is invalid in protobuf and is reported as a corrupt stream.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			// The varint prefix gives the body length, and the loop stops at that absolute
			// position, which needs a stream that reports Position. Landing exactly on the limit
			// ends normally. Passing it means a value crossed the boundary, and end of stream
			// before the limit throws.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
				
					case 8:
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					
					case 8:
						instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		#endregion
		
		
		
		#region Network write
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Both fields are written even when zero: XmlId 5 and Value 300 produce 08 05 10 AC 02,
		/// with 300 split into the varint bytes AC 02.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			var tmpStream = ProtocolParser.Stack.Pop();
					
					//XmlId
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
			
			//Value
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			ProtocolParser.Stack.Push(tmpStream);
		}
		
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntInventoryEntryNetwork instance)
		{
			// The body is built as an array first because its length must be written before it;
			// the example record above gets the prefix 05.
			var arr = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)arr.Length);
			stream.Write(arr, 0, arr.Length);
		}
		#endregion
	}

}
