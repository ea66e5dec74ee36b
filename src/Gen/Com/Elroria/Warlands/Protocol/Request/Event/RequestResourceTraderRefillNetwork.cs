/*
 * Converts a request holding an area id and wood, stone and food amounts to and from protocol
 * buffers bytes, as varint fields 1 to 4 in that order. Readers come in three forms: to the end of
 * the stream, bounded by a varint length prefix, or bounded by a length given by the caller. Each
 * form has an overload that fills a given instance and one that creates a new instance and
 * delegates. Serialize writes all four fields, and the byte-array and length-delimited writers
 * wrap it so their output matches the corresponding reader.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Event
{	
	[System.Serializable]
	public class RequestResourceTraderRefillNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestResourceTraderRefillNetwork(){}
		/// <summary>
		/// AreaId, WoodAmount, StoneAmount and FoodAmount are fields 1 to 4 with key bytes 8, 16,
		/// 24 and 32; any field missing from the input decodes as 0.
		/// </summary>
		public int AreaId { get; set; }
		public int WoodAmount { get; set; }
		public int StoneAmount { get; set; }
		public int FoodAmount { get; set; }

		/// <summary>
		/// Parses into the current object, overwriting only the fields present in the buffer, and
		/// returns that same object.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestResourceTraderRefillNetwork.Deserialize(buffer, this);
		}

	    /// <summary>
	    /// Read fields from stream until the end of the stream
	    /// </summary>
	    public static RequestResourceTraderRefillNetwork Deserialize(Stream stream)
	    {
	        var instance = new RequestResourceTraderRefillNetwork();
	        RequestResourceTraderRefillNetwork.Deserialize(stream, instance);
	        return instance;
	    }
	    
            /// <summary>
	    /// Read object prefixed with its length
	    /// </summary>
	    public static RequestResourceTraderRefillNetwork DeserializeLengthDelimited(Stream stream)
	    {
	        RequestResourceTraderRefillNetwork instance = new RequestResourceTraderRefillNetwork();
	        RequestResourceTraderRefillNetwork.DeserializeLengthDelimited(stream, instance);
	        return instance;
	    }

	    

	    /// <summary>
	    /// Read fields from stream until length bytes are read
	    /// </summary>
	    public static RequestResourceTraderRefillNetwork DeserializeLength(Stream stream, int length)
	    {
	        RequestResourceTraderRefillNetwork instance = new RequestResourceTraderRefillNetwork();
	        RequestResourceTraderRefillNetwork.DeserializeLength(stream, length, instance);
	        return instance;
	    }
	    
	    /// <summary>
	    /// Read fields from the whole buffer
	    /// </summary>
	    public static RequestResourceTraderRefillNetwork Deserialize(byte[] buffer)
	    {
	        var instance = new RequestResourceTraderRefillNetwork();
	        // Because the MemoryStream ends where the buffer ends, all of the buffer is read as
	        // one message.
	        using (var ms = new MemoryStream(buffer))
	            RequestResourceTraderRefillNetwork.Deserialize(ms, instance);
	        return instance;
	    }

		public static RequestResourceTraderRefillNetwork Deserialize(byte[] buffer, RequestResourceTraderRefillNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestResourceTraderRefillNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestResourceTraderRefillNetwork Deserialize(Stream stream, RequestResourceTraderRefillNetwork instance)
		{
		    // Ends only when ReadByte returns -1, so the stream must end right after this message.
		    while (true)
		    {
		        int b = stream.ReadByte();
		        if (b == -1)
					break;
		        
                // Any field order is accepted; if a field repeats, the last value read is kept.
                switch(b)
                {
					case 8:
						// ReadUInt64 decodes a varint of up to ten bytes; casting to int keeps the
						// low 32 bits, so sign-extended negatives come back as the original ints.
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 16:
						instance.WoodAmount = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 24:
						instance.StoneAmount = (int)ProtocolParser.ReadUInt64(stream);
						break;
					case 32:
						instance.FoodAmount = (int)ProtocolParser.ReadUInt64(stream);
						break;
					default:
						// Bytes other than the four known keys start an unknown field's key, which
						// ReadKey finishes reading.
						var fMsg = ProtocolParser.ReadKey((byte)b, stream);
						// A field number of 0 cannot be valid, so the stream is treated as corrupt
						// rather than skipped.
						if (fMsg.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// Unknown fields are skipped by wire type instead of rejected.
						ProtocolParser.SkipKey(stream, fMsg);
						break;
                }
		    }

		    return instance;
		}

		public static RequestResourceTraderRefillNetwork DeserializeLengthDelimited(Stream stream, RequestResourceTraderRefillNetwork instance)
		{
		    // Reads the varint body length and turns it into an absolute end offset. Example: a
		    // prefix of 09 read from offset 0 leaves Position at 1, so limit becomes 10. This
		    // needs a stream that reports Position.
		    long limit = ProtocolParser.ReadUInt32(stream);
		    limit += stream.Position;
		    while (true)
		    {
		        // Reaching limit exactly finishes the message; being beyond it means a value
		        // crossed the boundary, which is an error.
		        if (stream.Position >= limit)
		        {
		            		    if (stream.Position == limit)
		                break;
		            else
		                throw new ProtocolBufferException("Read past max limit");
		        }
		        
		        int b = stream.ReadByte();
		        // Hitting end of stream before limit means the data is shorter than its prefix
		        // claims.
		        if (b == -1)
		            throw new EndOfStreamException();
		        
		        switch (b)
		        {
					case 8:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.WoodAmount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.StoneAmount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.FoodAmount = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RequestResourceTraderRefillNetwork DeserializeLength(Stream stream, int length, RequestResourceTraderRefillNetwork instance)
		{
		    // Same bounded loop as the length-delimited reader, but the length comes from the
		    // caller and no prefix is consumed; length 0 returns at once.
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
						instance.WoodAmount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.StoneAmount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.FoodAmount = (int)ProtocolParser.ReadUInt64(stream);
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
			return RequestResourceTraderRefillNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestResourceTraderRefillNetwork instance)
		{
			// An item is taken from the shared ProtocolParser.Stack and pushed back after the
			// fields are written; keep the pop and push paired.
			var msField = ProtocolParser.Stack.Pop();
			
			// All four fields are written even when 0. Example: AreaId 2, WoodAmount 100,
			// StoneAmount 0, FoodAmount 300 encodes as 08 02 10 64 18 00 20 AC 02, 9 bytes,
			// because 300 needs a two-byte varint.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			
			stream.WriteByte((byte)16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.WoodAmount);
			
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.StoneAmount);
			
			stream.WriteByte((byte)32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.FoodAmount);
			
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestResourceTraderRefillNetwork instance)
		{		
			using (var ms = new MemoryStream())
			{
				RequestResourceTraderRefillNetwork.Serialize(ms, instance);
				// ToArray copies exactly the bytes written, giving the complete message.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestResourceTraderRefillNetwork instance)
		{
			// The message is encoded first so that its length can precede it; the 9-byte example
			// above is written as 09 followed by those bytes.
			var buffer = RequestResourceTraderRefillNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
