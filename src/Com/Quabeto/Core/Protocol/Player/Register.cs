/*
 * Converts the two player registration messages, a request and a response, to and from the
 * Protocol Buffers wire format using the SilentOrbit ProtocolParser helpers. The static
 * Deserialize(Stream, instance) overloads and their length-limited variants read one tag at a time
 * and switch on it, filling the given instance field by field. The other read overloads either
 * wrap a byte array in a MemoryStream or create a new instance and hand it to these. Serialize
 * writes each field as a tag followed by its value, SerializeToBytes buffers that output, and
 * SerializeLengthDelimited puts the buffered byte count in front of the bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Com.Quabeto.Core.Protocol.Player {
  [global::System.Serializable]
  public class RegisterRequestMsg : pb::IProtoBuf {
    public RegisterRequestMsg() {}
    
    public string PlayerName { get; set; }

    public string Password { get; set; }

    public string Email { get; set; }

    public string Language { get; set; }

    public string Referrer { get; set; }

    public string IpAdress { get; set; }

    public string KoreaRequestId { get; set; }

    /// <summary>
    /// Numeric fields travel as varints through a ulong cast. A negative int such as -1 becomes
    /// 2^64-1 and takes ten bytes on the wire, and the (int) cast in an unchecked context turns it
    /// back into -1.
    /// </summary>
    public int TrackingDistributorId { get; set; }

    public long TrackingAccountId { get; set; }

    public long TrackingCampaignPid { get; set; }

    public long TrackingCampaignCr { get; set; }

    public int TrackingCampaignLp { get; set; }

    public int TrackingAdId { get; set; }

    public int TrackingTimezone { get; set; }

    public string TrackingCampaignVars { get; set; }

    public int PlatformId { get; set; }

    public int DeviceId { get; set; }
    
    /// <summary>Deserialize the instance from a byte buffer</summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      return Deserialize(buffer, this);
    }
    
    public static RegisterRequestMsg Deserialize(Stream stream)
    {
      var instance = new RegisterRequestMsg();
     	Deserialize(stream, instance);
      return instance;
    }

		/// <summary>
		/// Creates a fresh instance and reads exactly the number of bytes given by the length
		/// prefix at the stream's current position.
		/// </summary>
		public static RegisterRequestMsg DeserializeLengthDelimited(Stream stream)
    {
      var instance = new RegisterRequestMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
		/// <summary>
		/// The caller supplies the byte count, so no prefix is read. Reading stops at the current
		/// position plus length.
		/// </summary>
		public static RegisterRequestMsg DeserializeLength(Stream stream, int length)
    {
      var instance = new RegisterRequestMsg();
			DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// The message must fill the whole buffer, because the underlying reader only stops at the end
    /// of the stream.
    /// </summary>
    public static RegisterRequestMsg Deserialize(byte[] buffer)
    {
      var instance = new RegisterRequestMsg();
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads into an existing instance, so a field not present in the buffer keeps whatever value
    /// it had before.
    /// </summary>
    public static RegisterRequestMsg Deserialize(byte[] buffer, RegisterRequestMsg instance)
    {
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads tags until ReadByte returns -1, so everything left in the stream is taken as one
    /// message. If a field appears more than once, the last value read replaces the earlier ones.
    /// </summary>
    public static RegisterRequestMsg Deserialize(Stream stream, RegisterRequestMsg instance)
    {
      while (true)
      {
        // Each tag is (field number << 3) | wire type. Fields 1 to 15 fit in a single tag byte, so
        // the common cases are matched on that raw byte without decoding a key.
        int t = stream.ReadByte();
        if (t == -1)
          break;
        switch (t)
        {
          // 10 = (1 << 3) | 2. Wire type 2 is length-delimited, so ReadString reads a varint byte
          // count followed by that many UTF-8 bytes.
          case 10:  //1
            instance.PlayerName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:  //2
            instance.Password = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:  //3
            instance.Email = pb::ProtocolParser.ReadString(stream);
            continue;
          case 34:  //4
            instance.Language = pb::ProtocolParser.ReadString(stream);
            continue;
          case 42:  //5
            instance.Referrer = pb::ProtocolParser.ReadString(stream);
            continue;
          case 50:  //6
            instance.IpAdress = pb::ProtocolParser.ReadString(stream);
            continue;
          case 58:  //7
            instance.KoreaRequestId = pb::ProtocolParser.ReadString(stream);
            continue;
          // 64 = (8 << 3) | 0. Wire type 0 is a varint, which ReadUInt64 decodes before it is
          // narrowed to int.
          case 64:  //8
            instance.TrackingDistributorId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:  //9
            instance.TrackingAccountId = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:  //10
            instance.TrackingCampaignPid = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:  //11
            instance.TrackingCampaignCr = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:  //12
            instance.TrackingCampaignLp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:  //13
            instance.TrackingAdId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:  //14
            instance.TrackingTimezone = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 122:  //15
            instance.TrackingCampaignVars = pb::ProtocolParser.ReadString(stream);
            continue;
          // Any tag byte not matched above goes here, including the first byte of the two-byte
          // tags for fields 16 and 17. ReadKey finishes decoding the tag from that byte and the
          // bytes that follow.
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)t, stream);
            switch (key.Field)
            {
               // Field 16 with wire type 0 gives the tag value 128, which is encoded as the two
               // bytes 0x80 0x01. That is why it can only be matched after ReadKey.
               case 16: //16
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.PlatformId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
               case 17: //17
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.DeviceId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
              // A decoded field number of 0 can never be valid, so it stops the read with an
              // exception.
              case 0:
                  throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                // For an unknown field, SkipKey uses the wire type in the key to move past the
                // value, so later fields still line up.
                pb::ProtocolParser.SkipKey(stream, key);
              break;
            }
            break;
          }
        }
      }
      
      return instance;
    }

	public static RegisterRequestMsg DeserializeLengthDelimited(Stream stream, RegisterRequestMsg instance)
        {
            // The prefix holds the message size. Adding the position after the prefix turns it
            // into an absolute end, e.g. a one-byte prefix of 5 read from position 0 leaves
            // Position at 1, so the end is 6.
            long length = pb::ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(true)
            {
                // The loop ends only when the position lands exactly on the end. A field that
                // reads past the end means the prefix and the content disagree, so it throws.
                if (stream.Position >= length) {
                    if (stream.Position == length) {
                        break;
                    } else {
                        throw new pb::ProtocolBufferException("Read past max limit");
                    }
                }
                
                int t = stream.ReadByte();
                // Unlike the read-to-end overload, running out of data before the declared end is
                // treated as an error.
                if (t == -1)
                    throw new System.IO.EndOfStreamException();
          switch (t)
          {
            case 10:  //1
              instance.PlayerName = pb::ProtocolParser.ReadString(stream);
              continue;
            case 18:  //2
              instance.Password = pb::ProtocolParser.ReadString(stream);
              continue;
            case 26:  //3
              instance.Email = pb::ProtocolParser.ReadString(stream);
              continue;
            case 34:  //4
              instance.Language = pb::ProtocolParser.ReadString(stream);
              continue;
            case 42:  //5
              instance.Referrer = pb::ProtocolParser.ReadString(stream);
              continue;
            case 50:  //6
              instance.IpAdress = pb::ProtocolParser.ReadString(stream);
              continue;
            case 58:  //7
              instance.KoreaRequestId = pb::ProtocolParser.ReadString(stream);
              continue;
            case 64:  //8
              instance.TrackingDistributorId = (int)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 72:  //9
              instance.TrackingAccountId = (long)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 80:  //10
              instance.TrackingCampaignPid = (long)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 88:  //11
              instance.TrackingCampaignCr = (long)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 96:  //12
              instance.TrackingCampaignLp = (int)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 104:  //13
              instance.TrackingAdId = (int)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 112:  //14
              instance.TrackingTimezone = (int)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 122:  //15
              instance.TrackingCampaignVars = pb::ProtocolParser.ReadString(stream);
              continue;
            default:
            {
              // Field 16 and higher, unknown fields and field 0 are handled the same way as in the
              // read-to-end loop.
              var key = pb::ProtocolParser.ReadKey((byte)t, stream);
              switch (key.Field)
              {
               case 16: //16
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.PlatformId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
               case 17: //17
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.DeviceId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
                case 0:
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                default:
                  pb::ProtocolParser.SkipKey(stream, key);
                  break;
              }
              break;
            }
          }
				}
				
        return instance;
    }
    
		public static RegisterRequestMsg DeserializeLength(Stream stream, int length, RegisterRequestMsg instance) {
			// Takes the end from the current position, e.g. Position 10 with length 4 gives a
			// limit of 14. The stream must support Position.
			long limit = stream.Position + length;
			while(true) 
			{
				if (stream.Position >= limit) {
					if (stream.Position == limit) {
						break;
					} else {
						throw new pb::ProtocolBufferException("Read past max limit");
					}
				}
				
				int t = stream.ReadByte();
				if (t == -1)
          throw new System.IO.EndOfStreamException();
        switch (t)
        {
          case 10:  //1
            instance.PlayerName = pb::ProtocolParser.ReadString(stream);
            continue;
          case 18:  //2
            instance.Password = pb::ProtocolParser.ReadString(stream);
            continue;
          case 26:  //3
            instance.Email = pb::ProtocolParser.ReadString(stream);
            continue;
          case 34:  //4
            instance.Language = pb::ProtocolParser.ReadString(stream);
            continue;
          case 42:  //5
            instance.Referrer = pb::ProtocolParser.ReadString(stream);
            continue;
          case 50:  //6
            instance.IpAdress = pb::ProtocolParser.ReadString(stream);
            continue;
          case 58:  //7
            instance.KoreaRequestId = pb::ProtocolParser.ReadString(stream);
            continue;
          case 64:  //8
            instance.TrackingDistributorId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 72:  //9
            instance.TrackingAccountId = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 80:  //10
            instance.TrackingCampaignPid = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 88:  //11
            instance.TrackingCampaignCr = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 96:  //12
            instance.TrackingCampaignLp = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 104:  //13
            instance.TrackingAdId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 112:  //14
            instance.TrackingTimezone = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 122:  //15
            instance.TrackingCampaignVars = pb::ProtocolParser.ReadString(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)t, stream);
            switch (key.Field)
            {
               case 16: //16
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.PlatformId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
               case 17: //17
                 if (key.WireType != pb::Wire.Varint) 
                    break;
                 instance.DeviceId = (int)pb::ProtocolParser.ReadUInt64(stream);
               continue;
              case 0:
                  throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                pb::ProtocolParser.SkipKey(stream, key);
              break;
            }
            break;
          }
        }
			}
      
      return instance;
		}
		    
    /// <summary>
    /// Returns a new array that holds this message's fields with no length prefix.
    /// </summary>
    public byte[] ToBytes(){
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Serialize an instance
    /// </summary>
    public static void Serialize(Stream stream, RegisterRequestMsg instance)
    {
      // Takes one item off the shared ProtocolParser.Stack and pushes the same item back after
      // field 17.
      var msposition0 = pb::ProtocolParser.Stack.Pop();
        // If a required string is null, it throws after the earlier fields are already on the
        // stream, so the stream is left holding part of a message.
        if(instance.PlayerName == null)
          throw new ArgumentNullException("PlayerName", "Required by proto specification.");
        stream.WriteByte(10); //1
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PlayerName));
            
        if(instance.Password == null)
          throw new ArgumentNullException("Password", "Required by proto specification.");
        stream.WriteByte(18); //2
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Password));
            
        if(instance.Email == null)
          throw new ArgumentNullException("Email", "Required by proto specification.");
        stream.WriteByte(26); //3
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Email));
            
        if(instance.Language == null)
          throw new ArgumentNullException("Language", "Required by proto specification.");
        stream.WriteByte(34); //4
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Language));
            
        if(instance.Referrer == null)
          throw new ArgumentNullException("Referrer", "Required by proto specification.");
        stream.WriteByte(42); //5
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Referrer));
            
        if(instance.IpAdress == null)
          throw new ArgumentNullException("IpAdress", "Required by proto specification.");
        stream.WriteByte(50); //6
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.IpAdress));
            
        // Optional string: when it is null, both the tag and the value are left out, and a reader
        // keeps its current value for field 7.
        if(instance.KoreaRequestId != null) {
          stream.WriteByte(58); //7
          pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.KoreaRequestId));
        }
            
        // Numeric fields are written even when they are zero. For example, TrackingDistributorId
        // 300 is written as 64, 0xAC, 0x02.
        stream.WriteByte(64); //8
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingDistributorId));
            
        stream.WriteByte(72); //9
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingAccountId));
            
        stream.WriteByte(80); //10
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingCampaignPid));
            
        stream.WriteByte(88); //11
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingCampaignCr));
            
        stream.WriteByte(96); //12
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingCampaignLp));
            
        stream.WriteByte(104); //13
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingAdId));
            
        stream.WriteByte(112); //14
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.TrackingTimezone));
            
        if(instance.TrackingCampaignVars != null) {
          stream.WriteByte(122); //15
          pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TrackingCampaignVars));
        }
            
        // Two-byte tag for field 16 (128 as 0x80 0x01). Field 17 below uses 0x88 0x01, because (17
        // << 3) is 136.
        stream.WriteByte(128); //16
        stream.WriteByte(1);
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.PlatformId));
            
        stream.WriteByte(136); //17
        stream.WriteByte(1);
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.DeviceId));
            
      // Puts back the item taken at the start, so the stack has the same depth after a successful
      // call.
      pb::ProtocolParser.Stack.Push(msposition0);
    }
    
    public static byte[] SerializeToBytes(RegisterRequestMsg instance)
    {
      // Serializes into a MemoryStream and copies its contents out with ToArray.
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RegisterRequestMsg instance)
    {
      // Serializes to a buffer first so the byte count is known before it is written as the
      // prefix. DeserializeLengthDelimited reads this layout.
      var data = RegisterRequestMsg.SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, ((uint) data.Length));
      stream.Write(data, 0, data.Length);
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Com.Quabeto.Core.Protocol.Player {
  [global::System.Serializable]
  public class RegisterResponseMsg : pb::IProtoBuf {
    public RegisterResponseMsg() {}
    
    public int ErrorCode { get; set; }

    public string RegResult { get; set; }
    
    /// <summary>Deserialize the instance from a byte buffer</summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      // Fills this same object from the buffer and returns it, so fields missing from the buffer
      // keep their earlier values.
      return Deserialize(buffer, this);
    }
    
    public static RegisterResponseMsg Deserialize(Stream stream)
    {
      var instance = new RegisterResponseMsg();
     	Deserialize(stream, instance);
      return instance;
    }

		public static RegisterResponseMsg DeserializeLengthDelimited(Stream stream)
    {
      var instance = new RegisterResponseMsg();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
		public static RegisterResponseMsg DeserializeLength(Stream stream, int length)
    {
      var instance = new RegisterResponseMsg();
			DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static RegisterResponseMsg Deserialize(byte[] buffer)
    {
      var instance = new RegisterResponseMsg();
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    public static RegisterResponseMsg Deserialize(byte[] buffer, RegisterResponseMsg instance)
    {
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads until the end of the stream, so it must be given exactly one message. The last
    /// occurrence of a field wins.
    /// </summary>
    public static RegisterResponseMsg Deserialize(Stream stream, RegisterResponseMsg instance)
    {
      while (true)
      {
        int t = stream.ReadByte();
        if (t == -1)
          break;
        switch (t)
        {
          // 8 = (1 << 3) | 0, a varint holding ErrorCode.
          case 8:  //1
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:  //2
            instance.RegResult = pb::ProtocolParser.ReadString(stream);
            continue;
          // The response has no fields above 2, so every other field is skipped, except field 0,
          // which throws.
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)t, stream);
            switch (key.Field)
            {
              case 0:
                  throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                pb::ProtocolParser.SkipKey(stream, key);
              break;
            }
            break;
          }
        }
      }
      
      return instance;
    }

	public static RegisterResponseMsg DeserializeLengthDelimited(Stream stream, RegisterResponseMsg instance)
        {
            // Absolute end = length prefix + position after the prefix. Stopping anywhere other
            // than exactly there throws.
            long length = pb::ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(true)
            {
                if (stream.Position >= length) {
                    if (stream.Position == length) {
                        break;
                    } else {
                        throw new pb::ProtocolBufferException("Read past max limit");
                    }
                }
                
                int t = stream.ReadByte();
                if (t == -1)
                    throw new System.IO.EndOfStreamException();
          switch (t)
          {
            case 8:  //1
              instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
              continue;
            case 18:  //2
              instance.RegResult = pb::ProtocolParser.ReadString(stream);
              continue;
            default:
            {
              var key = pb::ProtocolParser.ReadKey((byte)t, stream);
              switch (key.Field)
              {
                case 0:
                    throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                default:
                  pb::ProtocolParser.SkipKey(stream, key);
                  break;
              }
              break;
            }
          }
				}
				
        return instance;
    }
    
		public static RegisterResponseMsg DeserializeLength(Stream stream, int length, RegisterResponseMsg instance) {
			// Stops at Position + length. Reading past that point throws, and so does reaching the
			// end of the stream first.
			long limit = stream.Position + length;
			while(true) 
			{
				if (stream.Position >= limit) {
					if (stream.Position == limit) {
						break;
					} else {
						throw new pb::ProtocolBufferException("Read past max limit");
					}
				}
				
				int t = stream.ReadByte();
				if (t == -1)
          throw new System.IO.EndOfStreamException();
        switch (t)
        {
          case 8:  //1
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:  //2
            instance.RegResult = pb::ProtocolParser.ReadString(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)t, stream);
            switch (key.Field)
            {
              case 0:
                  throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                pb::ProtocolParser.SkipKey(stream, key);
              break;
            }
            break;
          }
        }
			}
      
      return instance;
		}
		    
    public byte[] ToBytes(){
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Serialize an instance
    /// </summary>
    public static void Serialize(Stream stream, RegisterResponseMsg instance)
    {
      // Same pairing with the shared stack as the request: pop here and push back after the last
      // field.
      var msposition0 = pb::ProtocolParser.Stack.Pop();
        // ErrorCode is always written, so a zero value still produces the bytes 8, 0.
        stream.WriteByte(8); //1
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.ErrorCode));
        // A null RegResult is left out, so the reader keeps its own value for field 2.
        if(instance.RegResult != null) {
          stream.WriteByte(18); //2
          pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.RegResult));
        }
            
      pb::ProtocolParser.Stack.Push(msposition0);
    }
    
    public static byte[] SerializeToBytes(RegisterResponseMsg instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Writes the byte count of the serialized response, then the bytes themselves, matching
    /// DeserializeLengthDelimited.
    /// </summary>
    public static void SerializeLengthDelimited(Stream stream, RegisterResponseMsg instance)
    {
      var data = RegisterResponseMsg.SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, ((uint) data.Length));
      stream.Write(data, 0, data.Length);
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
