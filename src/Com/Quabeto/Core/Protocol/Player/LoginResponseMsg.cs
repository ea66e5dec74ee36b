/*
 * Converts a login response, an error code plus an optional result string, between its object form
 * and protocol buffer bytes. The three read loops share one field switch and differ only in where
 * they stop: at end of stream, at a length prefix, or at a length passed in. Serialize always
 * writes the code but writes the string only when it is set, and the byte and length-prefixed
 * writers wrap it.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Com.Quabeto.Core.Protocol.Player
{
	[Serializable]
	public class LoginResponseMsg : IProtoBuf
	{
	
		public LoginResponseMsg()
		{
		}
			
	
		public int ErrorCode { get; set; }
		public string LoginResult { get; set; }

		/// <summary>
		/// Reads into this existing object, so a buffer without LoginResult leaves the current
		/// value in place.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
	
		public static LoginResponseMsg Deserialize(Stream stream)
		{
			var instance = new LoginResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static LoginResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			var instance = new LoginResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static LoginResponseMsg DeserializeLength(Stream stream, int length)
		{
			var instance = new LoginResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static LoginResponseMsg Deserialize(byte[] buffer)
		{
			var instance = new LoginResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static LoginResponseMsg Deserialize(byte[] buffer, LoginResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static LoginResponseMsg Deserialize(Stream stream, LoginResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Key 8 is field 1 as a varint. Cutting it to 32 bits undoes the sign
					// extension Serialize applies to a negative ErrorCode.
					case 8:
						instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.LoginResult = ProtocolParser.ReadString(stream);
						continue;
					// Keys longer than one byte, and known fields with an unexpected wire type,
					// end up here and are skipped.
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
		public static LoginResponseMsg DeserializeLengthDelimited(Stream stream, LoginResponseMsg instance)
		{
			// limit becomes an absolute stream position: a one-byte prefix 4 read at position 10
			// leaves position 11, so limit is 15.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{  
				// Hitting the limit exactly ends the message; going past it means the last value
				// crossed into the following bytes.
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
						instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.LoginResult = ProtocolParser.ReadString(stream);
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
		public static LoginResponseMsg DeserializeLength(Stream stream, int length, LoginResponseMsg instance)
		{
			// The caller passes the body length, so no prefix is read.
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
						instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.LoginResult = ProtocolParser.ReadString(stream);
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
	
		public static void Serialize(Stream stream, LoginResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// ErrorCode is written even when it is 0. A negative code is sign-extended to ulong
			// and takes a ten-byte varint.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
	
			// A null LoginResult is left out. Decoding such bytes into a fresh instance gives null
			// again, but ToObject keeps the value already there.
			if (instance.LoginResult != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LoginResult));
			}
		
	
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(LoginResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Builds the body first so its length can be written ahead of it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, LoginResponseMsg instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
		
}
