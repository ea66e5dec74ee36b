/*
 * Carries one chat entry, made of two integers and two optional strings, in protocol buffer wire
 * format. Decoding reads key bytes one at a time and assigns each known field. It skips unknown
 * keys, and it stops at the end of the stream, at a varint length prefix, or at a length the
 * caller gives. Serializing writes the integer fields always and the strings only when they are
 * non-null, in field order 1 to 4. The integers travel as 64-bit varints and are narrowed back to
 * int on reading. ToObject and the byte-array overloads route to the stream decoder.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SilentOrbit.ProtocolBuffers;
#endregion
namespace Gen.Com.Elroria.Warlands.Base.Data.Chat 
{   
  /// <summary>
  /// Key bytes: 8 and 24 are fields 1 and 3 as varints, and 18 and 34 are fields 2 and 4 as
  /// length-delimited strings.
  /// </summary>
  [Serializable]
  public class DataAllianceChatMessageNetwork : IProtoBuf
  {
    #region Properties
	/// <summary>
	/// Stored as int but carried as a ulong varint, so negative values survive a round trip through
	/// sign extension and truncation.
	/// </summary>
	public int SenderId { get; set; }

	public string SenderName { get; set; }

	public int SendingTime { get; set; }

	public string Text { get; set; }
	#endregion

    #region Constructors
	#endregion

	#region Public Methods
	public IProtoBuf ToObject(byte[] buffer)
	{
		return DataAllianceChatMessageNetwork.Deserialize(buffer, this);
	}
	#endregion
	
	#region Static Methods
	public static DataAllianceChatMessageNetwork Deserialize(Stream stream)
	{
		DataAllianceChatMessageNetwork instance = new DataAllianceChatMessageNetwork();
		DataAllianceChatMessageNetwork.Deserialize(stream, instance);
		return instance;
	}
	
	
	public static DataAllianceChatMessageNetwork DeserializeLengthDelimited(Stream stream)
	{
		DataAllianceChatMessageNetwork instance = new DataAllianceChatMessageNetwork();
		DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream, instance);
		return instance;
	}

	public static DataAllianceChatMessageNetwork DeserializeLength(Stream stream, int length)
	{
		DataAllianceChatMessageNetwork instance = new DataAllianceChatMessageNetwork();
		DataAllianceChatMessageNetwork.DeserializeLength(stream, length, instance);
		return instance;
	}

	public static DataAllianceChatMessageNetwork Deserialize(byte[] buffer)
	{
		DataAllianceChatMessageNetwork instance = new DataAllianceChatMessageNetwork();
		using (var ms = new MemoryStream(buffer))
			DataAllianceChatMessageNetwork.Deserialize(ms, instance);
		return instance;
	}
	
	public static DataAllianceChatMessageNetwork Deserialize(byte[] buffer, DataAllianceChatMessageNetwork instance)
	{
		using (var ms = new MemoryStream(buffer))
			DataAllianceChatMessageNetwork.Deserialize(ms, instance);
		return instance;
	}

    /// <summary>
    /// Fields may arrive in any order and may repeat; each case simply overwrites the property, so
    /// the last occurrence wins.
    /// </summary>
    public static DataAllianceChatMessageNetwork Deserialize(Stream stream, DataAllianceChatMessageNetwork instance)
    {
        while (true)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                break;
            switch(keyByte)
            {
              
            
            case 8:
	           
		// The cast keeps only the low 32 bits: a varint of 0xFFFFFFFFFFFFFFFF becomes -1, and
		// 0x100000005 becomes 5.
		instance.SenderId = (int)ProtocolParser.ReadUInt64(stream);
	
	           continue;

            
            case 18:
	           
		instance.SenderName = ProtocolParser.ReadString(stream);
	
	           continue;

            
            case 24:
	           
		instance.SendingTime = (int)ProtocolParser.ReadUInt64(stream);
	
	           continue;

            
            case 34:
	           
		instance.Text = ProtocolParser.ReadString(stream);
	
	           continue;

            
              // Handles any field number not listed, including a future field 5 (key 40). Its
              // payload is skipped by wire type, so the four known properties are unaffected.
              default:
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	              uint field = key.Field;
	              if (field == 0u)
		              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
	              ProtocolParser.SkipKey(stream, key);
                continue;
              }
      }
    
    	return instance;
    }
    
    
    public static DataAllianceChatMessageNetwork DeserializeLengthDelimited(Stream stream, DataAllianceChatMessageNetwork instance)
    {
    	// Example: a 20-byte message preceded by prefix 0x14 at position 0 sets the limit to 1 +
    	// 20 = 21.
    	long length = (long)ProtocolParser.ReadUInt32(stream);
    	length += stream.Position;
    	while (stream.Position < length)
    	{
    		int keyByte = stream.ReadByte();
    		// Inside a declared length, hitting the end of the stream means the message was cut
    		// short, so this throws rather than returning a partial instance.
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 8:
	           
		instance.SenderId = (int)ProtocolParser.ReadUInt64(stream);
	
		continue;

            
				case 18:
	           
		instance.SenderName = ProtocolParser.ReadString(stream);
	
		continue;

            
				case 24:
	           
		instance.SendingTime = (int)ProtocolParser.ReadUInt64(stream);
	
		continue;

            
				case 34:
	           
		instance.Text = ProtocolParser.ReadString(stream);
	
		continue;

            
              default:
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	              uint field = key.Field;
	              if (field == 0u)
		              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
	              ProtocolParser.SkipKey(stream, key);
                continue;
              }
      }
    	if (stream.Position != length)
		    throw new ProtocolBufferException("Read past max limit");
    
		return instance;
    }

    public static DataAllianceChatMessageNetwork DeserializeLength(Stream stream, int length, DataAllianceChatMessageNetwork instance)
    {
    	// Like the prefixed variant but without reading a count, so the stream must already be
    	// positioned at the first key byte.
    	long limit = stream.Position + length;
    	while (stream.Position < limit)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 8:
	           
		instance.SenderId = (int)ProtocolParser.ReadUInt64(stream);
	
		continue;

            
				case 18:
	           
		instance.SenderName = ProtocolParser.ReadString(stream);
	
		continue;

            
				case 24:
	           
		instance.SendingTime = (int)ProtocolParser.ReadUInt64(stream);
	
		continue;

            
				case 34:
	           
		instance.Text = ProtocolParser.ReadString(stream);
	
		continue;

            
              default:
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	              uint field = key.Field;
	              if (field == 0u)
		              throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
	              ProtocolParser.SkipKey(stream, key);
                continue;
              }
      }
    	if (stream.Position != limit)
		    throw new ProtocolBufferException("Read past max limit");
    
		return instance;
    }    
	public byte[] ToBytes()
	{
		return DataAllianceChatMessageNetwork.SerializeToBytes(this);
	}
	
	
	public static void Serialize(Stream stream, DataAllianceChatMessageNetwork instance)
	{
		MemoryStream ms = ProtocolParser.Stack.Pop();
		
	
		
			stream.WriteByte(8);
		// Casting int to ulong sign-extends, so SenderId -1 writes ten 0xFF-style varint bytes
		// (nine 0xFF and a final 0x01), whereas 5 writes the single byte 05.
		ProtocolParser.WriteUInt64(stream, (ulong)instance.SenderId);
	
		
		// A null SenderName writes nothing, and decoding then leaves it null; an empty string, by
		// contrast, writes key 18 followed by length 00.
		if (instance.SenderName != null)
		{
			stream.WriteByte(18);
		ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SenderName));
		}
	
		
			// SendingTime is written even when it is 0, so every encoded message has at least four
			// bytes: 08 00 18 00.
			stream.WriteByte(24);
		ProtocolParser.WriteUInt64(stream, (ulong)instance.SendingTime);
	
		
		if (instance.Text != null)
		{
			stream.WriteByte(34);
		// Text is encoded as UTF-8, so its length prefix counts bytes, not characters; "é" writes
		// length 02.
		ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Text));
		}
	
		ProtocolParser.Stack.Push(ms);
	}
	
	
	public static byte[] SerializeToBytes(DataAllianceChatMessageNetwork instance)
	{
		using (var ms = new MemoryStream())
		{
			DataAllianceChatMessageNetwork.Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	public static void SerializeLengthDelimited(Stream stream, DataAllianceChatMessageNetwork instance)
	{
		// The length prefix is a uint, so the body is emitted with its exact byte count ahead of
		// it for the length-delimited readers.
		byte[] buffer = DataAllianceChatMessageNetwork.SerializeToBytes(instance);
		uint length = (uint)buffer.Length;
		ProtocolParser.WriteUInt32(stream, length);
		stream.Write(buffer, 0, buffer.Length);
	}
    #endregion
  }
  
}

#pragma warning restore 1591
