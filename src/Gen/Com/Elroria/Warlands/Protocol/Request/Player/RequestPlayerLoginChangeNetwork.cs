/*
 * Carries a request holding two optional strings, a new password in field 1 and a new email in
 * field 2, as a protocol buffer message. Byte-array and new-instance entry points end in one of
 * three readers. These stop at end of stream, at a varint length prefix, or at a caller-given
 * length. Serialize writes only the strings that are not null, always password before email, and
 * SerializeLengthDelimited frames that buffered output with its byte count. The readers accept the
 * two fields in either order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
  
	[global::System.Serializable]
	public class RequestPlayerLoginChangeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestPlayerLoginChangeNetwork()
		{
		}
		
		#region Properties
		public string NewPassword { get; set; }
		public string NewEmail { get; set; }

		#endregion
		
		/// <summary>
		/// Decodes into this object and returns it, so a string absent from the buffer keeps
		/// whatever value it had before.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static RequestPlayerLoginChangeNetwork Deserialize(Stream stream)
		{
			RequestPlayerLoginChangeNetwork instance = new RequestPlayerLoginChangeNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestPlayerLoginChangeNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestPlayerLoginChangeNetwork instance = new RequestPlayerLoginChangeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestPlayerLoginChangeNetwork DeserializeLength(Stream stream, int length)
		{
			RequestPlayerLoginChangeNetwork instance = new RequestPlayerLoginChangeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

	
		public static RequestPlayerLoginChangeNetwork Deserialize(byte[] buffer)
		{
			RequestPlayerLoginChangeNetwork instance = new RequestPlayerLoginChangeNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestPlayerLoginChangeNetwork Deserialize(byte[] buffer, RequestPlayerLoginChangeNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// Reads to end of stream; an empty stream leaves both strings at their prior values, which
		/// is null on a fresh instance.
		/// </summary>
		public static RequestPlayerLoginChangeNetwork Deserialize(Stream stream, RequestPlayerLoginChangeNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				switch (keyByte)
				{
					
					// 10 is field 1 with wire type 2, meaning a length-prefixed value; a second
					// occurrence replaces the first.
					case 10:
						instance.NewPassword = ProtocolParser.ReadString(stream);
						continue;
					// 18 is field 2 with wire type 2, computed as 2 shifted left by 3 plus 2.
					case 18:
						instance.NewEmail = ProtocolParser.ReadString(stream);
						continue;
						
					default:
						// Other keys are decoded fully and skipped unless they name field 0, which
						// aborts the read.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							
							default:
								if(key.Field == 0)
									throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				
				}
			}
			
			return instance;
		}

		/// <summary>
		/// The varint prefix gives the body length and the loop must finish exactly there;
		/// Stream.Position is read on each pass, so the stream must support seeking.
		/// </summary>
		public static RequestPlayerLoginChangeNetwork DeserializeLengthDelimited(Stream stream, RequestPlayerLoginChangeNetwork instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Going past the limit means a string's own length ran beyond the message
					// length, and that is reported as an error.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Hitting end of stream before the limit means the data was cut short.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					case 10:
						instance.NewPassword = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.NewEmail = ProtocolParser.ReadString(stream);
						continue;
						
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							
							default:
								if(key.Field == 0)
									throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Bounded like the length-delimited reader, but the caller gives the length, measured from
		/// the current position.
		/// </summary>
		public static RequestPlayerLoginChangeNetwork DeserializeLength(Stream stream, int length, RequestPlayerLoginChangeNetwork instance)
		{
			long limit = stream.Position + length;
			while (true)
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
					
					case 10:
						instance.NewPassword = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.NewEmail = ProtocolParser.ReadString(stream);
						continue;
						
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							
							default:
								if(key.Field == 0)
									throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				
				}
			}
			
			return instance;
		}

	
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestPlayerLoginChangeNetwork instance)
		{
			
			var msField = ProtocolParser.Stack.Pop();
			
			// A null string is left out entirely, so after a round trip it reads back as null,
			// while an empty string is written as 0A 00 and reads back as empty.
			if (instance.NewPassword != null)
			{
				
				stream.WriteByte(0xA);
				// The value is converted with UTF-8 before writing, and WriteBytes puts the byte
				// count in front, so the length counts bytes, not characters.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewPassword));
			}
			if (instance.NewEmail != null)
			{
				
				// With NewPassword null and NewEmail "xy", the whole message is 12 02 78 79.
				stream.WriteByte(0x12);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewEmail));
			}
			
			ProtocolParser.Stack.Push(msField);
			
		}

		public static byte[] SerializeToBytes(RequestPlayerLoginChangeNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestPlayerLoginChangeNetwork instance)
		{
			// The body is serialized into a buffer first so its size is known; the "xy" email
			// example goes out as 04 12 02 78 79.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}
