/*
 * Converts a lost-password response, a single unsigned response code, between its object form and
 * protocol buffer bytes. The three read loops store field 1 and skip other fields, stopping at end
 * of stream, at a length read from a prefix, or at a length the caller passes. Serialize always
 * writes the code, so even 0 produces two bytes, and the byte and length-prefixed writers wrap it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol.Player
{
	[Serializable]
	public class LostPasswordResponseMsg : IProtoBuf
	{
	
		public LostPasswordResponseMsg()
		{
		}
			
	
		public uint ResponseCode { get; set; }

		/// <summary>
		/// Overwrites ResponseCode only if the buffer carries field 1, then returns this same
		/// object.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
	
		public static LostPasswordResponseMsg Deserialize(Stream stream)
		{
			var instance = new LostPasswordResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static LostPasswordResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new LostPasswordResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static LostPasswordResponseMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new LostPasswordResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static LostPasswordResponseMsg Deserialize(byte[] buffer)
		{
			var instance = new LostPasswordResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static LostPasswordResponseMsg Deserialize(byte[] buffer, LostPasswordResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// In this unbounded loop the end of the stream is the end of the message.
		/// </summary>
		public static LostPasswordResponseMsg Deserialize(Stream stream, LostPasswordResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Key 8 is field 1 as a varint, read straight into the unsigned property, so
					// no sign handling is needed: bytes 8, 150, 1 give 150.
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					default:
						// Any key other than the single byte 8 is decoded in full and skipped,
						// including field 1 sent with another wire type.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						
						if (fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		public static LostPasswordResponseMsg DeserializeLengthDelimited(Stream stream, LostPasswordResponseMsg instance)
		{
			// The length prefix plus the position right after it gives the absolute end of the
			// body.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{  
				// The loop must land exactly on the limit; going past it means the body length did
				// not match the fields inside.
				if (stream.Position >= limit)
       			{
       				if (stream.Position == limit)
       					break;
    			
       				throw new ProtocolBufferException("Read past max limit");
       			}			
				int keyByte = stream.ReadByte();
				// Running out of data before the limit means the body was truncated.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						
						if (fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		public static LostPasswordResponseMsg DeserializeLength(Stream stream, int length, LostPasswordResponseMsg instance)
		{
			// The caller supplies the length in place of a prefix; everything else matches the
			// length-prefixed loop.
			long limit = stream.Position + length;
			while (true)
			{  
				if (stream.Position >= limit)
       			{
       				if (stream.Position == limit)
       					break;
    			
       				throw new ProtocolBufferException("Read past max limit");
       			}			
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						
						if (fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
	
		public static void Serialize(Stream stream, LostPasswordResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// Values of 128 or more need more than one varint byte: 300 is written as 172, 2.
			ProtocolParser.WriteUInt32(stream, (uint)instance.ResponseCode);
	
	
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(LostPasswordResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes to a buffer first so its length can be written ahead of it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, LostPasswordResponseMsg instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		
}
