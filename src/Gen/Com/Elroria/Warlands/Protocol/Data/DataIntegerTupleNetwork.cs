/*
 * Converts a pair of integers to and from protobuf wire bytes, with Value1 as field 1 and Value2
 * as field 2, both varints. Readers come in three framings: to end of stream, with a varint length
 * prefix, and with a length given by the caller. Each framing has a form that creates a new
 * instance and one that fills a supplied instance. Serialize writes both fields, and
 * SerializeToBytes and SerializeLengthDelimited wrap that output into an array or a prefixed
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data
{
	[System.Serializable]
	public class DataIntegerTupleNetwork : IProtoBuf
	{
		public DataIntegerTupleNetwork()
		{
		}
				
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
				
		public int Value1 { get; set; }
		public int Value2 { get; set; }
		
		#region Network read
		public static DataIntegerTupleNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIntegerTupleNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIntegerTupleNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reading into an existing instance only overwrites fields found in the buffer, so a
		/// buffer holding just field 2 leaves Value1 unchanged. A field that appears twice ends
		/// with the later value.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Values are read as unsigned 64-bit and cast to int: 300 arrives as AC 02,
					// which decodes to 44 + 2*128 = 300.
					case 8:
						instance.Value1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value2 = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			// Trace: with Position 10 and a prefix byte 04, reading the prefix leaves Position at
			// 11 and limit at 15. Reading 08 01 10 02 then moves Position to exactly 15, so the
			// loop breaks with Value1 1 and Value2 2.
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
				// Hitting end of stream inside the declared length means the data was cut short,
				// so this throws instead of returning a half-filled instance.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
				
					case 8:
						instance.Value1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value2 = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			// Uses the same bounds as the prefixed reader, but the length comes from the caller
			// and no prefix is consumed. A length of 0 returns the instance unchanged at once.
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
						instance.Value1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Value2 = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Each field is written as its key byte followed by its varint, in field order. Negative
		/// values cast to ulong take ten bytes, so Value1 -1 and Value2 0 produce 08, ten varint
		/// bytes, then 10 00.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			var tmpStream = ProtocolParser.Stack.Pop();
					
					//Value1
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value1);
			
			//Value2
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value2);
			ProtocolParser.Stack.Push(tmpStream);
		}
		
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies out the bytes written so far, so the result stays valid after the
				// using block disposes the stream.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork instance)
		{
			var arr = SerializeToBytes(instance);
			// The prefix holds the body length in bytes, so a reader using
			// DeserializeLengthDelimited stops at the end of this record even when more data
			// follows.
			ProtocolParser.WriteUInt32(stream, (uint)arr.Length);
			stream.Write(arr, 0, arr.Length);
		}
		#endregion
	}

}
