/*
 * Encodes and decodes a message of two strings in protocol buffer wire format, using the
 * SilentOrbit ProtocolBuffers ProtocolParser helpers. The three stream decoders share one switch
 * on the key byte. Deserialize reads to the end of the stream, DeserializeLengthDelimited first
 * reads a varint byte count, and DeserializeLength takes the count from the caller. The byte-array
 * overloads, the overloads without an instance, and ToObject only wrap these decoders. Serialize
 * writes both strings, and SerializeToBytes and SerializeLengthDelimited build on it. Serializing
 * needs both strings to be non-null, but decoding leaves an absent field null without complaint.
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
  /// Both properties are string fields with wire type 2, which is why their key bytes are 10 (1
  /// &lt;&lt; 3 | 2) and 18 (2 &lt;&lt; 3 | 2).
  /// </summary>
  [Serializable]
  public class ChangePasswordRequestMsg : IProtoBuf
  {
    #region Properties
	public string NewPassword { get; set; }

	public string OldPassword { get; set; }
	#endregion

    #region Constructors
	#endregion

	#region Public Methods
	/// <summary>
	/// Decodes into this instance rather than a new one, so a property absent from buffer keeps its
	/// earlier value; returns this.
	/// </summary>
	public IProtoBuf ToObject(byte[] buffer)
	{
		return ChangePasswordRequestMsg.Deserialize(buffer, this);
	}
	#endregion
	
	#region Static Methods
	public static ChangePasswordRequestMsg Deserialize(Stream stream)
	{
		ChangePasswordRequestMsg instance = new ChangePasswordRequestMsg();
		ChangePasswordRequestMsg.Deserialize(stream, instance);
		return instance;
	}
	
	
	public static ChangePasswordRequestMsg DeserializeLengthDelimited(Stream stream)
	{
		ChangePasswordRequestMsg instance = new ChangePasswordRequestMsg();
		ChangePasswordRequestMsg.DeserializeLengthDelimited(stream, instance);
		return instance;
	}

	public static ChangePasswordRequestMsg DeserializeLength(Stream stream, int length)
	{
		ChangePasswordRequestMsg instance = new ChangePasswordRequestMsg();
		ChangePasswordRequestMsg.DeserializeLength(stream, length, instance);
		return instance;
	}

	public static ChangePasswordRequestMsg Deserialize(byte[] buffer)
	{
		ChangePasswordRequestMsg instance = new ChangePasswordRequestMsg();
		using (var ms = new MemoryStream(buffer))
			ChangePasswordRequestMsg.Deserialize(ms, instance);
		return instance;
	}
	
	public static ChangePasswordRequestMsg Deserialize(byte[] buffer, ChangePasswordRequestMsg instance)
	{
		using (var ms = new MemoryStream(buffer))
			ChangePasswordRequestMsg.Deserialize(ms, instance);
		return instance;
	}

    /// <summary>
    /// Loops until ReadByte returns -1, so it consumes the whole stream; a message followed by
    /// other data needs a length-bounded variant. An empty stream yields both strings null.
    /// </summary>
    public static ChangePasswordRequestMsg Deserialize(Stream stream, ChangePasswordRequestMsg instance)
    {
        while (true)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                break;
            // Keys are matched as one byte, which covers field numbers 1 to 15; a field that
            // appears twice ends with its later value.
            switch(keyByte)
            {
              
            
            case 10:
	           
		instance.NewPassword = ProtocolParser.ReadString(stream);
	
	           continue;

            
            case 18:
	           
		instance.OldPassword = ProtocolParser.ReadString(stream);
	
	           continue;

            
              default:
                // Any other byte begins an unknown or multi-byte key: ReadKey finishes it from
                // this first byte and SkipKey discards its payload, so unknown fields are ignored.
                // Field number 0 is never valid in the format.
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
    
    
    public static ChangePasswordRequestMsg DeserializeLengthDelimited(Stream stream, ChangePasswordRequestMsg instance)
    {
    	// Example: with the stream at position 0 and a prefix byte 0x05, the read leaves Position
    	// at 1 and the limit becomes 6. The stream must support Position.
    	long length = (long)ProtocolParser.ReadUInt32(stream);
    	length += stream.Position;
    	while (stream.Position < length)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 10:
	           
		instance.NewPassword = ProtocolParser.ReadString(stream);
	
		continue;

            
				case 18:
	           
		instance.OldPassword = ProtocolParser.ReadString(stream);
	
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
    	// A field whose payload crosses the limit leaves Position past it, which ends the loop and
    	// lands here.
    	if (stream.Position != length)
		    throw new ProtocolBufferException("Read past max limit");
    
		return instance;
    }

    public static ChangePasswordRequestMsg DeserializeLength(Stream stream, int length, ChangePasswordRequestMsg instance)
    {
    	long limit = stream.Position + length;
    	while (stream.Position < limit)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 10:
	           
		instance.NewPassword = ProtocolParser.ReadString(stream);
	
		continue;

            
				case 18:
	           
		instance.OldPassword = ProtocolParser.ReadString(stream);
	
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
		return ChangePasswordRequestMsg.SerializeToBytes(this);
	}
	
	
	public static void Serialize(Stream stream, ChangePasswordRequestMsg instance)
	{
		MemoryStream ms = ProtocolParser.Stack.Pop();
		
	
		
			// A null here stops serialization with ArgumentNullException; if OldPassword is the
			// null one, field 1 has already been written.
			if (instance.NewPassword == null)
				throw new ArgumentNullException("NewPassword", "Required by proto specification.");
			stream.WriteByte(10);
		// WriteBytes writes a varint byte count and then the bytes, so "abc" follows key 10 as 03
		// 61 62 63.
		ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NewPassword));
	
		
			if (instance.OldPassword == null)
				throw new ArgumentNullException("OldPassword", "Required by proto specification.");
			stream.WriteByte(18);
		ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.OldPassword));
	
		ProtocolParser.Stack.Push(ms);
	}
	
	
	public static byte[] SerializeToBytes(ChangePasswordRequestMsg instance)
	{
		using (var ms = new MemoryStream())
		{
			ChangePasswordRequestMsg.Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	public static void SerializeLengthDelimited(Stream stream, ChangePasswordRequestMsg instance)
	{
		// The body is encoded first because its length must be known before the varint prefix; a
		// 12-byte body goes out as 0C and then those 12 bytes.
		byte[] buffer = ChangePasswordRequestMsg.SerializeToBytes(instance);
		uint length = (uint)buffer.Length;
		ProtocolParser.WriteUInt32(stream, length);
		stream.Write(buffer, 0, buffer.Length);
	}
    #endregion
  }
  
}

#pragma warning restore 1591
