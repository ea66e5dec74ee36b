/*
 * Encodes and decodes a message of a numeric code and an optional string in protocol buffer wire
 * format. It uses the same three decoding loops and the same serialize helpers as the other
 * message types. The decoding loops stop at the end of the stream, at a varint length prefix, or
 * at a length the caller gives. ErrorCode is always written and NewPasswordHash only when it is
 * set. Decoding fills whichever fields are present. ToObject and the byte-array overloads wrap the
 * stream methods.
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
namespace Com.Quabeto.Core.Protocol.Player 
{   
  /// <summary>
  /// Key 8 is field 1 with wire type 0 (varint) and key 18 is field 2 with wire type 2
  /// (length-delimited).
  /// </summary>
  [Serializable]
  public class ChangePasswordResponseMsg : IProtoBuf
  {
    #region Properties
	/// <summary>
	/// Travels as an unsigned varint: values below 128 take one byte, and larger ones take up to
	/// five.
	/// </summary>
	public uint ErrorCode { get; set; }

	public string NewPasswordHash { get; set; }
	#endregion

    #region Constructors
	#endregion

	#region Public Methods
	public IProtoBuf ToObject(byte[] buffer)
	{
		return ChangePasswordResponseMsg.Deserialize(buffer, this);
	}
	#endregion
	
	#region Static Methods
	public static ChangePasswordResponseMsg Deserialize(Stream stream)
	{
		ChangePasswordResponseMsg instance = new ChangePasswordResponseMsg();
		ChangePasswordResponseMsg.Deserialize(stream, instance);
		return instance;
	}
	
	
	public static ChangePasswordResponseMsg DeserializeLengthDelimited(Stream stream)
	{
		ChangePasswordResponseMsg instance = new ChangePasswordResponseMsg();
		ChangePasswordResponseMsg.DeserializeLengthDelimited(stream, instance);
		return instance;
	}

	public static ChangePasswordResponseMsg DeserializeLength(Stream stream, int length)
	{
		ChangePasswordResponseMsg instance = new ChangePasswordResponseMsg();
		ChangePasswordResponseMsg.DeserializeLength(stream, length, instance);
		return instance;
	}

	public static ChangePasswordResponseMsg Deserialize(byte[] buffer)
	{
		ChangePasswordResponseMsg instance = new ChangePasswordResponseMsg();
		using (var ms = new MemoryStream(buffer))
			ChangePasswordResponseMsg.Deserialize(ms, instance);
		return instance;
	}
	
	public static ChangePasswordResponseMsg Deserialize(byte[] buffer, ChangePasswordResponseMsg instance)
	{
		using (var ms = new MemoryStream(buffer))
			ChangePasswordResponseMsg.Deserialize(ms, instance);
		return instance;
	}

    /// <summary>
    /// A message lacking field 1 decodes with ErrorCode 0, which cannot be told apart from a sender
    /// that wrote 0.
    /// </summary>
    public static ChangePasswordResponseMsg Deserialize(Stream stream, ChangePasswordResponseMsg instance)
    {
        while (true)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                break;
            switch(keyByte)
            {
              
            
            // If the key byte matches but the payload is shorter than the varint needs, the
            // exception comes from ReadUInt32, not from this loop.
            case 8:
	           
		instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
	
	           continue;

            
            case 18:
	           
		instance.NewPasswordHash = ProtocolParser.ReadString(stream);
	
	           continue;

            
              // A field number above 15, or a known field number sent with a different wire type,
              // has a key byte that is not listed in the switch. It comes here and is skipped, not
              // decoded.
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
    
    
    public static ChangePasswordResponseMsg DeserializeLengthDelimited(Stream stream, ChangePasswordResponseMsg instance)
    {
    	// The prefix is at most a uint, so the limit is computed in long and cannot overflow when
    	// added to Position.
    	long length = (long)ProtocolParser.ReadUInt32(stream);
    	length += stream.Position;
    	while (stream.Position < length)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 8:
	           
		instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
	
		continue;

            
				case 18:
	           
		instance.NewPasswordHash = ProtocolParser.ReadString(stream);
	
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
    	// The loop exits only once Position reaches or passes the limit, so this check fires
    	// exactly when the last field overran it.
    	if (stream.Position != length)
		    throw new ProtocolBufferException("Read past max limit");
    
		return instance;
    }

    public static ChangePasswordResponseMsg DeserializeLength(Stream stream, int length, ChangePasswordResponseMsg instance)
    {
    	// The caller must pass the exact byte count; a count that falls inside a field makes that
    	// field read past the limit and throw below.
    	long limit = stream.Position + length;
    	while (stream.Position < limit)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 8:
	           
		instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
	
		continue;

            
				case 18:
	           
		instance.NewPasswordHash = ProtocolParser.ReadString(stream);
	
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
		return ChangePasswordResponseMsg.SerializeToBytes(this);
	}
	
	
	public static void Serialize(Stream stream, ChangePasswordResponseMsg instance)
	{
		MemoryStream ms = ProtocolParser.Stack.Pop();
		
	
		
			// Written unconditionally: ErrorCode 0 with a null hash serializes to the two bytes 08
			// 00.
			stream.WriteByte(8);
		ProtocolParser.WriteUInt32(stream, instance.ErrorCode);
	
		
		// A null hash is left out entirely, so the decoder on the other side keeps NewPasswordHash
		// at null.
		if (instance.NewPasswordHash != null)
		{
			stream.WriteByte(18);
		ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NewPasswordHash));
		}
	
		ProtocolParser.Stack.Push(ms);
	}
	
	
	public static byte[] SerializeToBytes(ChangePasswordResponseMsg instance)
	{
		using (var ms = new MemoryStream())
		{
			ChangePasswordResponseMsg.Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	public static void SerializeLengthDelimited(Stream stream, ChangePasswordResponseMsg instance)
	{
		// SerializeToBytes builds the whole body in memory first; the prefix is its length as a
		// varint, with no byte for the prefix itself.
		byte[] buffer = ChangePasswordResponseMsg.SerializeToBytes(instance);
		uint length = (uint)buffer.Length;
		ProtocolParser.WriteUInt32(stream, length);
		stream.Write(buffer, 0, buffer.Length);
	}
    #endregion
  }
  
}

#pragma warning restore 1591
