/*
 * Carries a request for a new name as a protocol buffer message with one optional length-prefixed
 * string in field 1. Byte-array and new-instance entry points route into three stream readers.
 * These end at end of stream, at a varint length prefix, or at a length the caller gives.
 * Serialize skips the field when NewName is null, and SerializeLengthDelimited writes the buffered
 * body's byte count ahead of it so DeserializeLengthDelimited knows where the message stops.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
  
	[global::System.Serializable]
	public class RequestPlayerNameChangeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestPlayerNameChangeNetwork()
		{
		}
		
		#region Properties
		public string NewName { get; set; }

		#endregion
		
		/// <summary>
		/// Decodes into this existing object and returns it, so NewName keeps its earlier value if
		/// the buffer does not contain field 1.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static RequestPlayerNameChangeNetwork Deserialize(Stream stream)
		{
			RequestPlayerNameChangeNetwork instance = new RequestPlayerNameChangeNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestPlayerNameChangeNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestPlayerNameChangeNetwork instance = new RequestPlayerNameChangeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestPlayerNameChangeNetwork DeserializeLength(Stream stream, int length)
		{
			RequestPlayerNameChangeNetwork instance = new RequestPlayerNameChangeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

	
		public static RequestPlayerNameChangeNetwork Deserialize(byte[] buffer)
		{
			RequestPlayerNameChangeNetwork instance = new RequestPlayerNameChangeNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestPlayerNameChangeNetwork Deserialize(byte[] buffer, RequestPlayerNameChangeNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// Consumes the stream to its end, so the stream must hold exactly one message; an empty
		/// stream leaves NewName null on a new instance.
		/// </summary>
		public static RequestPlayerNameChangeNetwork Deserialize(Stream stream, RequestPlayerNameChangeNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				switch (keyByte)
				{
					
					// 10 is the key for field 1 with wire type 2, a length-prefixed string; if the
					// name appears twice, the last one wins.
					case 10:
						instance.NewName = ProtocolParser.ReadString(stream);
						continue;
						
					default:
						// Keys other than 10 are parsed in full, and every field except the
						// illegal field 0 is skipped.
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
		/// The varint prefix fixes how many bytes belong to this message; for the body 0A 03 42 6F
		/// 62 the prefix is 05 and reading stops right after 62.
		/// </summary>
		public static RequestPlayerNameChangeNetwork DeserializeLengthDelimited(Stream stream, RequestPlayerNameChangeNetwork instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on the limit ends the message normally, while overshooting
					// means the string's length ran past the prefix.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Running out of data before the declared length counts as truncation, not as the
				// end of the message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					case 10:
						instance.NewName = ProtocolParser.ReadString(stream);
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
		/// Applies the same limit checks with the length supplied by the caller, counted from the
		/// current Stream.Position.
		/// </summary>
		public static RequestPlayerNameChangeNetwork DeserializeLength(Stream stream, int length, RequestPlayerNameChangeNetwork instance)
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
						instance.NewName = ProtocolParser.ReadString(stream);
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
		
		public static void Serialize(Stream stream, RequestPlayerNameChangeNetwork instance)
		{
			
			var msField = ProtocolParser.Stack.Pop();
			
			// Only a non-null name is written, so null and empty differ on the wire: empty
			// produces 0A 00, and null produces nothing.
			if (instance.NewName != null)
			{
				
				stream.WriteByte(0xA);
				// The string is encoded as UTF-8 and preceded by its byte count, so "Bob" yields
				// 0A 03 42 6F 62.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewName));
			}
			
			ProtocolParser.Stack.Push(msField);
			
		}

		public static byte[] SerializeToBytes(RequestPlayerNameChangeNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestPlayerNameChangeNetwork instance)
		{
			// Buffering first gives the byte count to write as the prefix; a null name produces an
			// empty body and a lone 00 prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}
