/*
 * Encodes a request naming one player id as a protocol buffer message whose only field is a varint
 * in field 1. Every byte-array and new-instance entry point ends in one of three stream readers.
 * One reads to end of stream, one reads a varint length prefix, and one takes a caller-given
 * length. The last two stop exactly at their limit. Serialize always emits the field, and
 * SerializeLengthDelimited frames the buffered bytes with their count so the matching reader can
 * find the message's end.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
  
	[global::System.Serializable]
	public class RequestPlayerInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestPlayerInfoNetwork()
		{
		}
		
		#region Properties
		public int PlayerIdToRequest { get; set; }

		#endregion
		
		/// <summary>
		/// Overwrites only the fields present in the buffer on this same object and returns it, so
		/// a missing field 1 keeps the earlier PlayerIdToRequest.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static RequestPlayerInfoNetwork Deserialize(Stream stream)
		{
			RequestPlayerInfoNetwork instance = new RequestPlayerInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestPlayerInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestPlayerInfoNetwork instance = new RequestPlayerInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestPlayerInfoNetwork DeserializeLength(Stream stream, int length)
		{
			RequestPlayerInfoNetwork instance = new RequestPlayerInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

	
		public static RequestPlayerInfoNetwork Deserialize(byte[] buffer)
		{
			RequestPlayerInfoNetwork instance = new RequestPlayerInfoNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestPlayerInfoNetwork Deserialize(byte[] buffer, RequestPlayerInfoNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// Treats end of stream as the end of the message; a zero-length stream leaves
		/// PlayerIdToRequest at its current value.
		/// </summary>
		public static RequestPlayerInfoNetwork Deserialize(Stream stream, RequestPlayerInfoNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				switch (keyByte)
				{
					
					// 8 is the key for field 1 as a varint (field number 1 shifted left by 3, plus
					// wire type 0); a repeated occurrence replaces the earlier value.
					case 8:
						// Only the low 32 bits of the decoded ulong survive the cast, so a value
						// of 4294967297 would be read as 1.
						instance.PlayerIdToRequest = (int)ProtocolParser.ReadUInt64(stream);
						continue;
						
					default:
						// Keys that do not match the fast path are decoded in full, and anything
						// other than field 0 is skipped.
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
		/// The length prefix is read before the limit is taken, so the limit counts only the
		/// message body; a prefix of 2 followed by 08 07 ends the loop right after 07.
		/// </summary>
		public static RequestPlayerInfoNetwork DeserializeLengthDelimited(Stream stream, RequestPlayerInfoNetwork instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly on the limit is the normal finish; overshooting it means
					// the final field claimed more bytes than the prefix allowed.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// A stream that ends before the declared length is reached counts as truncated.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					case 8:
						instance.PlayerIdToRequest = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Same as the length-delimited reader except that the caller supplies the length, which is
		/// measured from the current Stream.Position.
		/// </summary>
		public static RequestPlayerInfoNetwork DeserializeLength(Stream stream, int length, RequestPlayerInfoNetwork instance)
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
					
					case 8:
						instance.PlayerIdToRequest = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(Stream stream, RequestPlayerInfoNetwork instance)
		{
			
			var msField = ProtocolParser.Stack.Pop();
			
			
			
			// Written unconditionally, so an id of 0 still costs two bytes, 08 00, and a reader
			// always sees the field.
			stream.WriteByte(0x8);
			// A negative id is sign-extended by the ulong cast and becomes a ten-byte varint that
			// the readers truncate back to the same int.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerIdToRequest);
			
			
			ProtocolParser.Stack.Push(msField);
			
		}

		public static byte[] SerializeToBytes(RequestPlayerInfoNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestPlayerInfoNetwork instance)
		{
			// The body is buffered so its size can be written first; id 7 becomes 02 08 07 on the
			// stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}
