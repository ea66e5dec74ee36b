/*
 * Converts one response message to and from the protocol buffer wire format. The message carries a
 * nested status message as field 1, repeated nested entity updates as field 2 and an int as field
 * 3. The instance-less overloads allocate an object and pass it to the filling overloads, and the
 * byte-array overloads read through a MemoryStream. Serialize emits fields in tag order and
 * borrows a pooled scratch stream to measure nested messages; SerializeToBytes and
 * SerializeLengthDelimited wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily
{
  [global::System.Serializable]
  public class ResponseClaimDailyActivityRewardNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
  {
    public ResponseClaimDailyActivityRewardNetwork() {}
    
    /// <summary>
    /// Backing field for field 1. Null means absent: nothing is written for it. Decoding either
    /// creates the object or merges new data into the existing one.
    /// </summary>
    private Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
    public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
    {
      get { return _StatusCode; }
      set { _StatusCode = value; }
    }
    
    /// <summary>
    /// Starts out null. Each filling deserializer assigns an empty list when it finds null, so
    /// decoded objects always have a list, possibly empty.
    /// </summary>
    private global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
    public global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
    {
      get { return _EntityUpdates; }
      set { _EntityUpdates = value; }
    }
    
    /// <summary>
    /// Backing field for field 3, a varint. It is always serialized, including the value 0.
    /// </summary>
    private int _RewardStep;
    public int RewardStep
    {
      get { return _RewardStep; }
      set { _RewardStep = value; }
    }
    
    /// <summary>
    /// Fills the current object. Because nothing is cleared first, StatusCode is merged and
    /// EntityUpdates grows rather than being replaced.
    /// </summary>
    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return ResponseClaimDailyActivityRewardNetwork.Deserialize(buffer, this);
    }
  
    public static ResponseClaimDailyActivityRewardNetwork Deserialize(global::System.IO.Stream stream)
    {
      ResponseClaimDailyActivityRewardNetwork instance = new ResponseClaimDailyActivityRewardNetwork();
      ResponseClaimDailyActivityRewardNetwork.Deserialize(stream, instance);
      return instance;
    }
    
    public static ResponseClaimDailyActivityRewardNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      ResponseClaimDailyActivityRewardNetwork instance = new ResponseClaimDailyActivityRewardNetwork();
      ResponseClaimDailyActivityRewardNetwork.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
  
    public static ResponseClaimDailyActivityRewardNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      ResponseClaimDailyActivityRewardNetwork instance = new ResponseClaimDailyActivityRewardNetwork();
      ResponseClaimDailyActivityRewardNetwork.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static ResponseClaimDailyActivityRewardNetwork Deserialize(byte[] buffer)
    {
      ResponseClaimDailyActivityRewardNetwork instance = new ResponseClaimDailyActivityRewardNetwork();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseClaimDailyActivityRewardNetwork.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Decodes into the given object. Any entries already in its EntityUpdates list remain ahead of
    /// the newly read ones.
    /// </summary>
    public static ResponseClaimDailyActivityRewardNetwork Deserialize(byte[] buffer, ResponseClaimDailyActivityRewardNetwork instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        ResponseClaimDailyActivityRewardNetwork.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Unbounded reader: it stops only when ReadByte returns -1, so the message must run to the end
    /// of the stream.
    /// </summary>
    public static ResponseClaimDailyActivityRewardNetwork Deserialize(global::System.IO.Stream stream, ResponseClaimDailyActivityRewardNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      while (true)
      {
        // Matches single-byte keys directly. 10 is (1<<3)|2 for field 1 length-delimited, 18 is
        // (2<<3)|2 for field 2, and 24 is (3<<3)|0 for field 3 as a varint. Anything else goes to
        // the default branch.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          case 10:
            // A second field 1 on the wire is merged into the existing status object rather than
            // discarding it.
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            // Appends one entry per key 18, so the list keeps the wire order.
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            // The 64-bit varint is cast to int. This restores negatives written by Serialize: -2
            // becomes 0xFFFFFFFFFFFFFFFE and then -2 again. The last occurrence wins.
            instance.RewardStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            // For unrecognized keys, ReadKey completes a multi-byte key and SkipKey steps over the
            // value by its wire type, so unknown fields are ignored. Field 0 does not exist in
            // protobuf and marks broken input.
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }
	
    public static ResponseClaimDailyActivityRewardNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseClaimDailyActivityRewardNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The length prefix plus the current position gives the end offset: a 7-byte body whose
      // prefix ends at position 10 gives limit 17. This requires a stream that supports Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Within a known length, end of stream means the data is cut short, so this overload
        // throws.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.RewardStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      // Guards against a nested field reading past the declared end, which would leave Position
      // greater than limit.
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    
    public static ResponseClaimDailyActivityRewardNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseClaimDailyActivityRewardNetwork instance)
    {
      if(instance.EntityUpdates == null)
        instance.EntityUpdates = new global::System.Collections.Generic.List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
      // The caller already knows the byte count, so the limit comes from the argument and no
      // prefix is consumed.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 10:
            if(instance.StatusCode == null)
              instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
            else
              Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
            continue;
          case 18:
            instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
            continue;
          case 24:
            instance.RewardStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      
      if (stream.Position != limit)
        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
      return instance;
    }
    /// <summary>
    /// Encodes into a fresh, exactly sized byte array with no length prefix.
    /// </summary>
    public byte[] ToBytes()
    {
      return ResponseClaimDailyActivityRewardNetwork.SerializeToBytes(this);
    }
    
    public static void Serialize(global::System.IO.Stream stream, ResponseClaimDailyActivityRewardNetwork instance)
    {
      // Borrows a scratch MemoryStream from the shared ProtocolParser pool. Nested messages are
      // written there first so their size can be prefixed. The stream is returned at the end.
      var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
      if (instance.StatusCode != null) {
        stream.WriteByte(10);
        // Truncated before each nested message, because one scratch stream is reused for all of
        // them.
        msField.SetLength(0);
		Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
        // The raw buffer may hold capacity beyond Length, so exactly bytesFieldLength bytes are
        // copied out.
        var bytesField = msField.GetBuffer();
        var bytesFieldLength = (uint)msField.Length;
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesFieldLength);
        stream.Write(bytesField, 0, (int)bytesFieldLength);
      }
      if (instance.EntityUpdates != null)
      {
        // No packing: every entry is written as its own key 18, length and body. A null list and
        // an empty list both produce no bytes.
        foreach (var f in instance.EntityUpdates)
        {
            stream.WriteByte(18);
            msField.SetLength(0);
		    Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, f);
            var bytesField = msField.GetBuffer();
            var bytesFieldLength = (uint)msField.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, bytesFieldLength);
            stream.Write(bytesField, 0, (int)bytesFieldLength);
        }
      }
      // Always emitted. A negative int is sign-extended to 64 bits, which makes a ten-byte varint.
      stream.WriteByte(24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardStep);
      
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }
  
    public static byte[] SerializeToBytes(ResponseClaimDailyActivityRewardNetwork instance)
    {
      // ToArray trims the result to the written length.
      using (var ms = new global::System.IO.MemoryStream())
      {
        ResponseClaimDailyActivityRewardNetwork.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseClaimDailyActivityRewardNetwork instance)
    {
      // Encodes to an array first so the varint length prefix can be written ahead of the body.
      var data = ResponseClaimDailyActivityRewardNetwork.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
  
  }
  
}
