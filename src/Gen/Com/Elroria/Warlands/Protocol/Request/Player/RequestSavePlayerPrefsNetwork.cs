/*
 * Converts a request carrying a single string, Prefs, to and from protocol buffers bytes, as field
 * 1 with wire type 2 (length-delimited UTF-8). Like the other request types, it offers readers
 * that stop at the end of the stream, at a varint length prefix, or at a length given by the
 * caller. The overloads that take an instance do the parsing, and the rest create one and
 * delegate. Serialize leaves Prefs out entirely when it is null, so an instance with no Prefs
 * encodes as zero bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{	
	[System.Serializable]
	public class RequestSavePlayerPrefsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public RequestSavePlayerPrefsNetwork(){}
		/// <summary>
		/// Prefs stays null when the decoded message does not contain field 1.
		/// </summary>
		public string Prefs { get; set; }

		/// <summary>
		/// Decodes into this instance, so an existing Prefs value survives if the buffer lacks the
		/// field.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestSavePlayerPrefsNetwork.Deserialize(buffer, this);
		}

	    /// <summary>
	    /// Read fields from stream until the end of the stream
	    /// </summary>
	    public static RequestSavePlayerPrefsNetwork Deserialize(Stream stream)
	    {
	        var instance = new RequestSavePlayerPrefsNetwork();
	        RequestSavePlayerPrefsNetwork.Deserialize(stream, instance);
	        return instance;
	    }
	    
            /// <summary>
	    /// Read object prefixed with its length
	    /// </summary>
	    public static RequestSavePlayerPrefsNetwork DeserializeLengthDelimited(Stream stream)
	    {
	        RequestSavePlayerPrefsNetwork instance = new RequestSavePlayerPrefsNetwork();
	        RequestSavePlayerPrefsNetwork.DeserializeLengthDelimited(stream, instance);
	        return instance;
	    }

	    

	    /// <summary>
	    /// Read fields from stream until length bytes are read
	    /// </summary>
	    public static RequestSavePlayerPrefsNetwork DeserializeLength(Stream stream, int length)
	    {
	        RequestSavePlayerPrefsNetwork instance = new RequestSavePlayerPrefsNetwork();
	        RequestSavePlayerPrefsNetwork.DeserializeLength(stream, length, instance);
	        return instance;
	    }
	    
	    /// <summary>
	    /// Read fields from the whole buffer
	    /// </summary>
	    public static RequestSavePlayerPrefsNetwork Deserialize(byte[] buffer)
	    {
	        var instance = new RequestSavePlayerPrefsNetwork();
	        // The whole buffer is parsed as one message, with the MemoryStream's end as its end.
	        using (var ms = new MemoryStream(buffer))
	            RequestSavePlayerPrefsNetwork.Deserialize(ms, instance);
	        return instance;
	    }

		public static RequestSavePlayerPrefsNetwork Deserialize(byte[] buffer, RequestSavePlayerPrefsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestSavePlayerPrefsNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestSavePlayerPrefsNetwork Deserialize(Stream stream, RequestSavePlayerPrefsNetwork instance)
		{
		    // Loops until ReadByte returns -1, so an empty stream yields an instance with Prefs
		    // still null.
		    while (true)
		    {
		        int b = stream.ReadByte();
		        if (b == -1)
					break;
		        
                switch(b)
                {
					// Key byte 10 is (field 1 << 3) | wire type 2; ReadString reads the length
					// prefix and then the string bytes. If the field repeats, the later value
					// replaces the earlier one.
					case 10:
						instance.Prefs = ProtocolParser.ReadString(stream);
						break;
					default:
						// Other bytes begin the key of an unknown field, which ReadKey completes.
						var fMsg = ProtocolParser.ReadKey((byte)b, stream);
						// Field 0 cannot occur in valid data, so this means the reader is out of
						// step with the stream.
						if (fMsg.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// The unknown field's value is skipped according to its wire type.
						ProtocolParser.SkipKey(stream, fMsg);
						break;
                }
		    }

		    return instance;
		}

		public static RequestSavePlayerPrefsNetwork DeserializeLengthDelimited(Stream stream, RequestSavePlayerPrefsNetwork instance)
		{
		    // Converts the varint length prefix into an absolute end offset in the stream.
		    // Example: the prefix 04 read at offset 0 gives limit 5. A prefix of 0 returns at once
		    // with Prefs unchanged.
		    long limit = ProtocolParser.ReadUInt32(stream);
		    limit += stream.Position;
		    while (true)
		    {
		        // Exactly reaching limit ends the message; overshooting means the string's own
		        // length ran past the declared body.
		        if (stream.Position >= limit)
		        {
		            		    if (stream.Position == limit)
		                break;
		            else
		                throw new ProtocolBufferException("Read past max limit");
		        }
		        
		        int b = stream.ReadByte();
		        // The stream ended before the length given by the prefix was used up.
		        if (b == -1)
		            throw new EndOfStreamException();
		        
		        switch (b)
		        {
					case 10:
						instance.Prefs = ProtocolParser.ReadString(stream);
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

		public static RequestSavePlayerPrefsNetwork DeserializeLength(Stream stream, int length, RequestSavePlayerPrefsNetwork instance)
		{
		    // The body length comes from the caller and no prefix is read.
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
					case 10:
						instance.Prefs = ProtocolParser.ReadString(stream);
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
			return RequestSavePlayerPrefsNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, RequestSavePlayerPrefsNetwork instance)
		{
			// An item is popped from the shared ProtocolParser.Stack and pushed back at the end;
			// the two calls must stay paired.
			var msField = ProtocolParser.Stack.Pop();
			
			// A null Prefs is not written at all, which is how it stays null after a round trip;
			// an empty string is still written, as 0A 00.
			if (instance.Prefs != null)
			{
			    stream.WriteByte((byte)10);
			    // WriteBytes writes the length and then the UTF-8 bytes. Example: "ab" encodes as
			    // 0A 02 61 62.
			    ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Prefs));
			}
			
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(RequestSavePlayerPrefsNetwork instance)
		{		
			using (var ms = new MemoryStream())
			{
				RequestSavePlayerPrefsNetwork.Serialize(ms, instance);
				// ToArray returns only the written bytes; for a null Prefs this is an empty array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, RequestSavePlayerPrefsNetwork instance)
		{
			// Encoding into an array first gives the body length for the prefix. "ab" is written
			// as 04 0A 02 61 62, and a null Prefs as the single byte 00.
			var buffer = RequestSavePlayerPrefsNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
