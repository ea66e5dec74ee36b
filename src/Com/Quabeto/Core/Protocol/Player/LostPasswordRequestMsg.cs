/*
 * Converts a lost-password request, which holds one required mail string, between its object form
 * and protocol buffer bytes. Reading uses one of three loops that differ only in their stop
 * condition: end of stream, a length prefix, or a length passed in. Each loop stores field 1 and
 * skips any other field. Writing rejects a null Mail before anything is written, and the byte and
 * length-prefixed writers wrap Serialize.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol.Player
{
	[Serializable]
	public class LostPasswordRequestMsg : IProtoBuf
	{
	
		public LostPasswordRequestMsg()
		{
		}
			
	
		public string Mail { get; set; }

		/// <summary>
		/// Fills this instance from a whole buffer and returns it; if the buffer has no field 1,
		/// Mail keeps its previous value.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
	
		public static LostPasswordRequestMsg Deserialize(Stream stream)
		{
			var instance = new LostPasswordRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static LostPasswordRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new LostPasswordRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static LostPasswordRequestMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new LostPasswordRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static LostPasswordRequestMsg Deserialize(byte[] buffer)
		{
			var instance = new LostPasswordRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static LostPasswordRequestMsg Deserialize(byte[] buffer, LostPasswordRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the whole stream, so any bytes after the message are read as more fields.
		/// </summary>
		public static LostPasswordRequestMsg Deserialize(Stream stream, LostPasswordRequestMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Key 10 is field 1 with the length-prefixed wire type, read as a UTF-8
					// string. If field 1 appears more than once, the last value wins.
					case 10:
						instance.Mail = ProtocolParser.ReadString(stream);
						continue;
					default:
						// ReadKey finishes keys that run past the first byte, and SkipKey moves
						// past the value according to its wire type.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						
						// A zero field number cannot occur in valid data and means the input is
						// misaligned.
						if (fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		public static LostPasswordRequestMsg DeserializeLengthDelimited(Stream stream, LostPasswordRequestMsg instance)
		{
			// Adding the position after the prefix turns the body length into an absolute stop
			// position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{  
				if (stream.Position >= limit)
       			{
       				if (stream.Position == limit)
       					break;
    			
       				// A field that ran past the limit has used bytes outside this message.
       				throw new ProtocolBufferException("Read past max limit");
       			}			
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						instance.Mail = ProtocolParser.ReadString(stream);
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
		public static LostPasswordRequestMsg DeserializeLength(Stream stream, int length, LostPasswordRequestMsg instance)
		{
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
				// Running out of data before the limit means the body was cut short, so a partial
				// message is never returned.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						instance.Mail = ProtocolParser.ReadString(stream);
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
	
		public static void Serialize(Stream stream, LostPasswordRequestMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// The check comes before any write, so a null Mail leaves the stream untouched.
			if (instance.Mail == null){
				throw new ArgumentNullException("Mail", "Required by proto specification.");
			}
			
			stream.WriteByte(10);
			// For example, Mail "abc" is written as 10, 3 and then its three UTF-8 bytes.
			ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Mail));
				
	
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(LostPasswordRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes the byte count before the body, in the form DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, LostPasswordRequestMsg instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		
}
