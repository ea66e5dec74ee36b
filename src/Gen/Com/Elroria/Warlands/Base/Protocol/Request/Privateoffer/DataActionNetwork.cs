/*
 * Wraps a single enum value as a one-field protocol buffer message. The enum number is written as
 * a varint under key 8. The decoders read that key and cast the number back to the enum, skipping
 * any other field. They stop at the end of the stream, at a varint length prefix, or at a
 * caller-given length. ToObject and the byte-array overloads feed the stream decoder, and
 * SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
#endregion
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer 
{   
  [Serializable]
  public class DataActionNetwork : IProtoBuf
  {
    /// <summary>
    /// The numbers, not the names, go on the wire, so renumbering or reordering members changes how
    /// existing messages decode.
    /// </summary>
    public enum DataActionType
    {
            AcceptQuest = 0,
      
            AcceptOffer = 1,
      
            DeclineQuest = 2,
      
            DeclineOffer = 3,
      
            MarkAsDone = 4,
      
            Visited = 5,
      
            Reward = 6,
      
            Decline = 7
          
    }
  
    #region Properties
	/// <summary>
	/// Field 1, wire type 0 (varint), which gives key byte 8 (1 &lt;&lt; 3 | 0).
	/// </summary>
	public DataActionNetwork.DataActionType Value { get; set; }
	#endregion

    #region Constructors
	#endregion

	#region Public Methods
	/// <summary>
	/// Returns this after decoding into it; if buffer has no field 1, Value keeps what it held
	/// before the call.
	/// </summary>
	public IProtoBuf ToObject(byte[] buffer)
	{
		return DataActionNetwork.Deserialize(buffer, this);
	}
	#endregion
	
	#region Static Methods
	public static DataActionNetwork Deserialize(Stream stream)
	{
		DataActionNetwork instance = new DataActionNetwork();
		DataActionNetwork.Deserialize(stream, instance);
		return instance;
	}
	
	
	public static DataActionNetwork DeserializeLengthDelimited(Stream stream)
	{
		DataActionNetwork instance = new DataActionNetwork();
		DataActionNetwork.DeserializeLengthDelimited(stream, instance);
		return instance;
	}

	public static DataActionNetwork DeserializeLength(Stream stream, int length)
	{
		DataActionNetwork instance = new DataActionNetwork();
		DataActionNetwork.DeserializeLength(stream, length, instance);
		return instance;
	}

	public static DataActionNetwork Deserialize(byte[] buffer)
	{
		DataActionNetwork instance = new DataActionNetwork();
		using (var ms = new MemoryStream(buffer))
			DataActionNetwork.Deserialize(ms, instance);
		return instance;
	}
	
	public static DataActionNetwork Deserialize(byte[] buffer, DataActionNetwork instance)
	{
		using (var ms = new MemoryStream(buffer))
			DataActionNetwork.Deserialize(ms, instance);
		return instance;
	}

    public static DataActionNetwork Deserialize(Stream stream, DataActionNetwork instance)
    {
        // An empty stream leaves Value at its default, AcceptQuest (0).
        while (true)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                break;
            switch(keyByte)
            {
              
            
            case 8:
	           
		// There is no range check: a varint of 9 becomes a DataActionType with no named member,
		// and the cast does not throw.
		instance.Value = (DataActionNetwork.DataActionType)ProtocolParser.ReadUInt64(stream);
	
	           continue;

            
              // Any key other than 8 ends up here, including field 1 sent as a length-delimited
              // value (key 10), which is skipped instead of read.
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
    
    
    public static DataActionNetwork DeserializeLengthDelimited(Stream stream, DataActionNetwork instance)
    {
    	// The declared length is added to the position after the prefix; prefix 02 read at
    	// position 0 gives a limit of 3, enough for 08 06.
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
	           
		instance.Value = (DataActionNetwork.DataActionType)ProtocolParser.ReadUInt64(stream);
	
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
    	// Reached when the last field ran past the declared length, for example a varint that
    	// continues beyond it.
    	if (stream.Position != length)
		    throw new ProtocolBufferException("Read past max limit");
    
		return instance;
    }

    public static DataActionNetwork DeserializeLength(Stream stream, int length, DataActionNetwork instance)
    {
    	// The limit is measured from the current Position, so the caller must pass only the
    	// message bytes, without any prefix.
    	long limit = stream.Position + length;
    	while (stream.Position < limit)
    	{
    		int keyByte = stream.ReadByte();
    		if (keyByte == -1)
    			throw new System.IO.EndOfStreamException();
    		switch(keyByte)
    		{
              
            
				case 8:
	           
		instance.Value = (DataActionNetwork.DataActionType)ProtocolParser.ReadUInt64(stream);
	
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
		return DataActionNetwork.SerializeToBytes(this);
	}
	
	
	public static void Serialize(Stream stream, DataActionNetwork instance)
	{
		MemoryStream ms = ProtocolParser.Stack.Pop();
		
	
		
			// Value is always written, even when it is AcceptQuest (0).
			stream.WriteByte(8);
		// The enum is written as its number, so Reward serializes to 08 06 and a full message is
		// always exactly two bytes for values 0 to 7.
		ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
	
		ProtocolParser.Stack.Push(ms);
	}
	
	
	public static byte[] SerializeToBytes(DataActionNetwork instance)
	{
		using (var ms = new MemoryStream())
		{
			DataActionNetwork.Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	public static void SerializeLengthDelimited(Stream stream, DataActionNetwork instance)
	{
		// With the two-byte body of any named member, the length-delimited form is three bytes: 02
		// 08 followed by the value.
		byte[] buffer = DataActionNetwork.SerializeToBytes(instance);
		uint length = (uint)buffer.Length;
		ProtocolParser.WriteUInt32(stream, length);
		stream.Write(buffer, 0, buffer.Length);
	}
    #endregion
  }
  
}

#pragma warning restore 1591
