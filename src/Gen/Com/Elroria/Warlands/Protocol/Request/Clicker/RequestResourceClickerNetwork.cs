/*
 * Converts a request holding four integers (AreaId, Amount, ResourceXmlId, Timeframe) to and from
 * protocol buffers bytes, as fields 1 to 4, each a varint. Parsing comes in three forms that
 * differ only in where the message ends: at the end of the stream, after a varint length prefix,
 * or after a byte count passed in. The overloads that take an instance fill it, and the others
 * create one and delegate. Serialize always writes all four fields in field order, and the byte
 * and length-delimited writers build on it so that each writer matches one of the readers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Clicker
{	
	[System.Serializable]
	public class RequestResourceClickerNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestResourceClickerNetwork(){}
		/// <summary>
		/// Fields 1 to 4 follow declaration order. Each key byte is field &lt;&lt; 3 with wire type
		/// 0, which gives 8, 16, 24 and 32.
		/// </summary>
		public int AreaId { get; set; }
		public int Amount { get; set; }
		public int ResourceXmlId { get; set; }
		public int Timeframe { get; set; }

		/// <summary>
		/// Fills this object in place, so fields absent from the buffer keep the values they
		/// already had.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestResourceClickerNetwork.Deserialize(buffer, this);
		}

	    /// <summary>
	    /// Read fields from stream until the end of the stream
	    /// </summary>
	    public static RequestResourceClickerNetwork Deserialize(Stream stream)
	    {
	        var instance = new RequestResourceClickerNetwork();
	        RequestResourceClickerNetwork.Deserialize(stream, instance);
	        return instance;
	    }
	    
            /// <summary>
	    /// Read object prefixed with its length
	    /// </summary>
	    public static RequestResourceClickerNetwork DeserializeLengthDelimited(Stream stream)
	    {
	        RequestResourceClickerNetwork instance = new RequestResourceClickerNetwork();
	        RequestResourceClickerNetwork.DeserializeLengthDelimited(stream, instance);
	        return instance;
	    }

	    

	    /// <summary>
	    /// Read fields from stream until length bytes are read
	    /// </summary>
	    public static RequestResourceClickerNetwork DeserializeLength(Stream stream, int length)
	    {
	        RequestResourceClickerNetwork instance = new RequestResourceClickerNetwork();
	        RequestResourceClickerNetwork.DeserializeLength(stream, length, instance);
	        return instance;
	    }
	    
	    /// <summary>
	    /// Read fields from the whole buffer
	    /// </summary>
	    public static RequestResourceClickerNetwork Deserialize(byte[] buffer)
	    {
	        var instance = new RequestResourceClickerNetwork();
	        // The buffer's length bounds the message, because the end of the MemoryStream stops
	        // the parse.
	        using (var ms = new MemoryStream(buffer))
	            RequestResourceClickerNetwork.Deserialize(ms, instance);
	        return instance;
	    }

		public static RequestResourceClickerNetwork Deserialize(byte[] buffer, RequestResourceClickerNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestResourceClickerNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestResourceClickerNetwork Deserialize(Stream stream, RequestResourceClickerNetwork instance)
		{
		    // Stops only when ReadByte returns -1, so anything left in the stream after this
		    // message would be parsed as more fields.
		    while (true)
		    {
		        int b = stream.ReadByte();
		        if (b == -1)
					break;
		        
                // Fields may arrive in any order, and a repeated field overwrites the earlier
                // value. Matching single-byte keys works because field numbers up to 15 always fit
                // in one key byte.
                switch(b)
                {
					case 8:
						// The 64-bit varint is cast to int and only its low 32 bits are kept; this
						// is how negative values written by Serialize come back.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 24:
						instance.ResourceXmlId = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 32:
						instance.Timeframe = (int)ProtocolParser.ReadUInt64(stream);
						break;
					default:
						// An unmatched byte starts the key of an unknown field; ReadKey reads the
						// rest of a key that is longer than one byte.
						var fMsg = ProtocolParser.ReadKey((byte)b, stream);
						// Field 0 is invalid in protocol buffers and means the parser has lost its
						// place in the stream.
						if (fMsg.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// The value is skipped according to its wire type, so messages carrying
						// extra fields still parse.
						ProtocolParser.SkipKey(stream, fMsg);
						break;
                }
		    }

		    return instance;
		}

		public static RequestResourceClickerNetwork DeserializeLengthDelimited(Stream stream, RequestResourceClickerNetwork instance)
		{
		    // The varint prefix gives the body length, and adding the position after the prefix
		    // gives the absolute end. Example: prefix 08 at offset 10 gives limit 19.
		    long limit = ProtocolParser.ReadUInt32(stream);
		    limit += stream.Position;
		    while (true)
		    {
		        // Stopping exactly at limit is the only normal exit; overshooting means a value
		        // crossed the declared boundary and is rejected.
		        if (stream.Position >= limit)
		        {
		            		    if (stream.Position == limit)
		                break;
		            else
		                throw new ProtocolBufferException("Read past max limit");
		        }
		        
		        int b = stream.ReadByte();
		        // End of stream inside the declared length is an error here, unlike the unbounded
		        // Deserialize, where it ends the message.
		        if (b == -1)
		            throw new EndOfStreamException();
		        
		        switch (b)
		        {
					case 8:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.ResourceXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Timeframe = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RequestResourceClickerNetwork DeserializeLength(Stream stream, int length, RequestResourceClickerNetwork instance)
		{
		    // No prefix is read, because the caller already knows the body length; a length of 0
		    // leaves the instance untouched.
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
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.ResourceXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Timeframe = (int)ProtocolParser.ReadUInt64(stream);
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
			return RequestResourceClickerNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestResourceClickerNetwork instance)
		{
			// The item popped from the shared ProtocolParser.Stack is pushed back after writing,
			// so keep the two calls paired.
			var msField = ProtocolParser.Stack.Pop();
			
			// Zero values are written too. Example: AreaId 1, Amount 10, ResourceXmlId 3,
			// Timeframe 60 encodes as 08 01 10 0A 18 03 20 3C, which is 8 bytes. A negative int
			// cast to ulong sign-extends into a ten-byte varint.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			
			stream.WriteByte((byte)16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
			
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResourceXmlId);
			
			stream.WriteByte((byte)32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Timeframe);
			
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestResourceClickerNetwork instance)
		{		
			using (var ms = new MemoryStream())
			{
				RequestResourceClickerNetwork.Serialize(ms, instance);
				// ToArray returns just the written bytes, which is the exact encoded message.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestResourceClickerNetwork instance)
		{
			// Encoding to an array first gives the length for the prefix. The 8-byte example above
			// is written as 08 followed by those 8 bytes.
			var buffer = RequestResourceClickerNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
