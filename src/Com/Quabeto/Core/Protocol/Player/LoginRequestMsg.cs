/*
 * Converts a login request between its object form and protocol buffer bytes. Reading uses one of
 * three loops that share one field switch and differ only in where they stop: at end of stream, at
 * a length read from a prefix, or at a length passed in. Writing emits fields 1 to 7 in number
 * order and refuses null strings; the byte and length-prefixed writers wrap that one Serialize
 * call. Overloads that take an instance fill it in place, so fields missing from the input keep
 * their earlier values.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol.Player
{
	[Serializable]
	public class LoginRequestMsg : IProtoBuf
	{
	
		public LoginRequestMsg()
		{
		}
			
	
		public string NameOrMail { get; set; }
		public string Language { get; set; }
		public string Password { get; set; }
		public long AccountId { get; set; }
		public int PlatformId { get; set; }
		public int DeviceId { get; set; }
		public bool Reconnect { get; set; }

		/// <summary>
		/// Reads into this existing object and returns it, so any field the buffer lacks keeps its
		/// current value.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
	
		public static LoginRequestMsg Deserialize(Stream stream)
		{
			var instance = new LoginRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static LoginRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new LoginRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static LoginRequestMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new LoginRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static LoginRequestMsg Deserialize(byte[] buffer)
		{
			var instance = new LoginRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static LoginRequestMsg Deserialize(byte[] buffer, LoginRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads keys until the stream ends, so the message must run to the end of the stream. A
		/// key byte is field number times eight plus wire type: 10, 18 and 26 are fields 1 to 3 as
		/// length-prefixed strings, and 32 to 56 are fields 4 to 7 as varints.
		/// </summary>
		public static LoginRequestMsg Deserialize(Stream stream, LoginRequestMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				// In this unbounded form, reaching the end at a key boundary is the normal finish.
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						instance.NameOrMail = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.Language = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.AccountId = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						// Cutting the varint to its low 32 bits undoes the sign extension
						// Serialize applies, so -1 is sent as all ones and comes back as -1.
						instance.PlatformId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.DeviceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.Reconnect = ProtocolParser.ReadBool(stream);
						continue;
					default:
						// Other bytes start a key the switch does not match, such as a field above
						// 15 whose key needs more than one byte, or a known field sent with
						// another wire type. ReadKey finishes decoding it and SkipKey passes over
						// its value.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						
						// Field number 0 never occurs in valid data, so it means the reader is not
						// on a key.
						if (fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		public static LoginRequestMsg DeserializeLengthDelimited(Stream stream, LoginRequestMsg instance)
		{
			// Adding the position after the prefix makes limit absolute: a one-byte prefix 5 read
			// at position 0 gives limit 6.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{  
				// The loop must land exactly on the limit; passing it means the last value took
				// bytes from whatever follows.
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
					case 10:
						instance.NameOrMail = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.Language = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.AccountId = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.PlatformId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.DeviceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.Reconnect = ProtocolParser.ReadBool(stream);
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
		public static LoginRequestMsg DeserializeLength(Stream stream, int length, LoginRequestMsg instance)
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
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						instance.NameOrMail = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.Language = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.AccountId = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.PlatformId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.DeviceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.Reconnect = ProtocolParser.ReadBool(stream);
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
	
		/// <summary>
		/// Each null check runs just before its own field, so a null Language or Password throws
		/// after earlier fields are already on the stream.
		/// </summary>
		public static void Serialize(Stream stream, LoginRequestMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			if (instance.NameOrMail == null){
				throw new ArgumentNullException("NameOrMail", "Required by proto specification.");
			}
			
			// WriteBytes follows the key with the UTF-8 byte count and then the bytes, so Language
			// "en" becomes 18, 2 and two bytes.
			stream.WriteByte(10);
			ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NameOrMail));
				
			if (instance.Language == null){
				throw new ArgumentNullException("Language", "Required by proto specification.");
			}
			
			stream.WriteByte(18);
			ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Language));
				
			if (instance.Password == null){
				throw new ArgumentNullException("Password", "Required by proto specification.");
			}
			
			stream.WriteByte(26);
			ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Password));
				
	
			stream.WriteByte(32);
			// The cast keeps the bit pattern, so a negative AccountId takes a ten-byte varint and
			// reads back unchanged through the long cast.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AccountId);
	
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PlatformId);
	
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.DeviceId);
	
			stream.WriteByte(56);
			ProtocolParser.WriteBool(stream, instance.Reconnect);
	
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(LoginRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes to a buffer first so its length can be written ahead of it, in the form
		/// DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, LoginRequestMsg instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		
}
