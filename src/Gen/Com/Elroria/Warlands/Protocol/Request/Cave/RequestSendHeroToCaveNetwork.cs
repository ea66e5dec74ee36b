/*
 * Converts a one-field request holding HeroId to and from protocol buffers bytes, with HeroId as
 * field 1 encoded as a varint. The Deserialize overloads differ only in how the end of the message
 * is found: at the end of the stream, after a varint length prefix, or after a byte count given by
 * the caller. The overloads that take an instance do the parsing, and the others create a new
 * instance and delegate to them. Serialize writes the field, SerializeToBytes and ToBytes collect
 * that output in a MemoryStream, and SerializeLengthDelimited prefixes it with its length so
 * DeserializeLengthDelimited can read it back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Cave
{	
	[System.Serializable]
	public class RequestSendHeroToCaveNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public RequestSendHeroToCaveNetwork(){}
		/// <summary>
		/// HeroId is field 1 (varint) and stays 0 when a decoded message leaves it out.
		/// </summary>
		public int HeroId { get; set; }

		/// <summary>
		/// Decodes into this existing object rather than a new one, so any field missing from the
		/// buffer keeps its current value; the same object is returned as IProtoBuf.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestSendHeroToCaveNetwork.Deserialize(buffer, this);
		}

	    /// <summary>
	    /// Read fields from stream until the end of the stream
	    /// </summary>
	    public static RequestSendHeroToCaveNetwork Deserialize(Stream stream)
	    {
	        var instance = new RequestSendHeroToCaveNetwork();
	        RequestSendHeroToCaveNetwork.Deserialize(stream, instance);
	        return instance;
	    }
	    
            /// <summary>
	    /// Read object prefixed with its length
	    /// </summary>
	    public static RequestSendHeroToCaveNetwork DeserializeLengthDelimited(Stream stream)
	    {
	        RequestSendHeroToCaveNetwork instance = new RequestSendHeroToCaveNetwork();
	        RequestSendHeroToCaveNetwork.DeserializeLengthDelimited(stream, instance);
	        return instance;
	    }

	    

	    /// <summary>
	    /// Read fields from stream until length bytes are read
	    /// </summary>
	    public static RequestSendHeroToCaveNetwork DeserializeLength(Stream stream, int length)
	    {
	        RequestSendHeroToCaveNetwork instance = new RequestSendHeroToCaveNetwork();
	        RequestSendHeroToCaveNetwork.DeserializeLength(stream, length, instance);
	        return instance;
	    }
	    
	    /// <summary>
	    /// Read fields from the whole buffer
	    /// </summary>
	    public static RequestSendHeroToCaveNetwork Deserialize(byte[] buffer)
	    {
	        var instance = new RequestSendHeroToCaveNetwork();
	        // The end of the MemoryStream marks the end of the message, so the whole buffer is
	        // read as a single message.
	        using (var ms = new MemoryStream(buffer))
	            RequestSendHeroToCaveNetwork.Deserialize(ms, instance);
	        return instance;
	    }

		public static RequestSendHeroToCaveNetwork Deserialize(byte[] buffer, RequestSendHeroToCaveNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestSendHeroToCaveNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestSendHeroToCaveNetwork Deserialize(Stream stream, RequestSendHeroToCaveNetwork instance)
		{
		    // Reads keys until ReadByte returns -1 and has no length check, so the stream must
		    // hold exactly one message with nothing after it.
		    while (true)
		    {
		        int b = stream.ReadByte();
		        if (b == -1)
					break;
		        
                switch(b)
                {
					// Key byte 8 is (field 1 << 3) | wire type 0 (varint). If the field appears
					// again, the later value overwrites the earlier one, so the last occurrence
					// wins.
					case 8:
						// The varint is read as 64 bits and cast to int, which keeps the low 32
						// bits; this restores negative values that Serialize sign-extended.
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						break;
					default:
						// Any other byte is taken as the start of a key for a field this type does
						// not know, and ReadKey finishes decoding it, including keys longer than
						// one byte.
						var fMsg = ProtocolParser.ReadKey((byte)b, stream);
						// Field number 0 never occurs in valid protocol buffers, so it points to a
						// misaligned or corrupt stream rather than to an unknown field.
						if (fMsg.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, fMsg);
						break;
                }
		    }

		    return instance;
		}

		public static RequestSendHeroToCaveNetwork DeserializeLengthDelimited(Stream stream, RequestSendHeroToCaveNetwork instance)
		{
		    // The prefix is a varint length, and adding the position just after it gives the
		    // absolute end offset. Example: prefix byte 02 read at offset 0 leaves Position at 1,
		    // so limit is 3. The stream must support Position.
		    long limit = ProtocolParser.ReadUInt32(stream);
		    limit += stream.Position;
		    while (true)
		    {
		        // Landing exactly on limit ends the message; going past it means a field value ran
		        // over the declared length.
		        if (stream.Position >= limit)
		        {
		            		    if (stream.Position == limit)
		                break;
		            else
		                throw new ProtocolBufferException("Read past max limit");
		        }
		        
		        int b = stream.ReadByte();
		        // Running out of data before limit means the prefix promised more bytes than the
		        // stream holds.
		        if (b == -1)
		            throw new EndOfStreamException();
		        
		        switch (b)
		        {
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				default:
				        var key = ProtocolParser.ReadKey((byte)b, stream);
                        if (key.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				        ProtocolParser.SkipKey(stream, key);
                        continue;
            }
		    }		   

		    return instance;
		}

		public static RequestSendHeroToCaveNetwork DeserializeLength(Stream stream, int length, RequestSendHeroToCaveNetwork instance)
		{
		    // The caller supplies the length and no prefix is read; a length of 0 returns the
		    // instance unchanged.
		    var limit = stream.Position + length;
		    while (true)
		    {
		        
		        if (stream.Position >= limit)
		        {
		            if (stream.Position == limit)
		                break;
		            else
		                throw new ProtocolBufferException("Read past max limit");
		        }
		        
		        int b = stream.ReadByte();
		        if (b == -1)
					throw new EndOfStreamException();
		        
		        switch(b)
		        {
					case 8:
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				default:
						var key = ProtocolParser.ReadKey((byte)b, stream);
					if (key.Field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
					continue;
            }
		    }		   

		    return instance;
		}
			
		public byte[] ToBytes()
		{
			return RequestSendHeroToCaveNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestSendHeroToCaveNetwork instance)
		{
			// The item popped from ProtocolParser's shared Stack is pushed back at the end, so
			// these two calls must stay paired.
			var msField = ProtocolParser.Stack.Pop();
			
			// HeroId is written even when it is 0. Example: HeroId 5 encodes as 08 05, while -1
			// becomes 08 followed by a ten-byte varint, because the cast to ulong sign-extends.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestSendHeroToCaveNetwork instance)
		{		
			using (var ms = new MemoryStream())
			{
				RequestSendHeroToCaveNetwork.Serialize(ms, instance);
				// ToArray copies only the bytes that were written, which gives the exact encoding.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestSendHeroToCaveNetwork instance)
		{
			// Encoding into an array first makes the length known before it is written. For HeroId
			// 5 the output is 02 08 05.
			var buffer = RequestSendHeroToCaveNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
