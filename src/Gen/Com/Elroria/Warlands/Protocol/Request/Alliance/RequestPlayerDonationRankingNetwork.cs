/*
 * Carries one integer alliance identifier as a protocol buffer message with a single varint in
 * field 1. The Deserialize overloads either create a new instance or wrap a byte array in a
 * MemoryStream, then hand off to one of three stream readers. The readers differ only in where
 * they stop: at end of stream, at a varint length prefix, or at a byte count the caller gives.
 * Serialize writes the field, and SerializeToBytes buffers that output. SerializeLengthDelimited
 * puts the buffer's length in front, so DeserializeLengthDelimited can read the message back from
 * a shared stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance
{
  
	[global::System.Serializable]
	public class RequestPlayerDonationRankingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestPlayerDonationRankingNetwork()
		{
		}
		
		#region Properties
		public int AllianceId { get; set; }

		#endregion
		
		/// <summary>
		/// Fills this object rather than a new one and returns it, so a buffer without field 1
		/// leaves the current AllianceId as it was.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static RequestPlayerDonationRankingNetwork Deserialize(Stream stream)
		{
			RequestPlayerDonationRankingNetwork instance = new RequestPlayerDonationRankingNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static RequestPlayerDonationRankingNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestPlayerDonationRankingNetwork instance = new RequestPlayerDonationRankingNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestPlayerDonationRankingNetwork DeserializeLength(Stream stream, int length)
		{
			RequestPlayerDonationRankingNetwork instance = new RequestPlayerDonationRankingNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

	
		public static RequestPlayerDonationRankingNetwork Deserialize(byte[] buffer)
		{
			RequestPlayerDonationRankingNetwork instance = new RequestPlayerDonationRankingNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestPlayerDonationRankingNetwork Deserialize(byte[] buffer, RequestPlayerDonationRankingNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// Reads until ReadByte reports end of stream, so the stream must hold this message and
		/// nothing after it; an empty stream leaves a new instance at AllianceId 0.
		/// </summary>
		public static RequestPlayerDonationRankingNetwork Deserialize(Stream stream, RequestPlayerDonationRankingNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
					
				switch (keyByte)
				{
					
					// Key byte 8 is field 1 with wire type 0, a varint; if the field appears
					// twice, the later value overwrites the earlier one.
					case 8:
						// The 64-bit varint is truncated to int, so -1, written as
						// 0xFFFFFFFFFFFFFFFF, comes back as -1.
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
						
					default:
						// Any other first byte is completed into a full key by ReadKey, and fields
						// with no case here are skipped, so messages carrying extra fields still
						// parse.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							
							default:
								// Zero is not a legal protobuf field number, so meeting it means
								// the reader is out of step with the data.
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
		/// Reads a varint byte count first and stops exactly at that position; reading
		/// Stream.Position requires a seekable stream.
		/// </summary>
		public static RequestPlayerDonationRankingNetwork DeserializeLengthDelimited(Stream stream, RequestPlayerDonationRankingNetwork instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Ending up beyond the limit means a value ran past the declared length, and that
				// is rejected rather than accepted.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Unlike the unbounded reader, running out of bytes before the limit is an error
				// here.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch (keyByte)
				{
					
					case 8:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Runs the same bounded loop with the length supplied by the caller, who must already have
		/// consumed any prefix.
		/// </summary>
		public static RequestPlayerDonationRankingNetwork DeserializeLength(Stream stream, int length, RequestPlayerDonationRankingNetwork instance)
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
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(Stream stream, RequestPlayerDonationRankingNetwork instance)
		{
			
			var msField = ProtocolParser.Stack.Pop();
			
			
			
			// The key and value are written even when AllianceId is 0, so the output is never
			// empty: 5 gives bytes 08 05, and 300 gives 08 AC 02.
			stream.WriteByte(0x8);
			// Casting a negative int to ulong sign-extends it, so a negative id takes ten varint
			// bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			
			
			ProtocolParser.Stack.Push(msField);
			
		}

		public static byte[] SerializeToBytes(RequestPlayerDonationRankingNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestPlayerDonationRankingNetwork instance)
		{
			// Serializing into a buffer first makes the length known before it is written;
			// AllianceId 5 puts 02 08 05 on the stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}
