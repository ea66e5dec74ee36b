/*
 * Converts a single-field message carrying a HelpId integer to and from the Protocol Buffers wire
 * format with SilentOrbit's ProtocolParser. The three read styles (to end of stream,
 * length-prefixed, and caller-given length) all fill an instance from a stream, and the byte-array
 * overloads wrap the array in a MemoryStream first. Serialize writes field 1 as the tag 8 and a
 * varint, SerializeToBytes buffers that, and SerializeLengthDelimited adds a byte-count prefix.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Handler.Impl.Alliance {
  [global::System.Serializable]
  public class RequestAcceptAllianceHelpNetwork : pb::IProtoBuf {
    public RequestAcceptAllianceHelpNetwork() {}
    
    public int HelpId { get; set; }
    
    /// <summary>Deserialize the instance from a byte buffer</summary>
    public pb::IProtoBuf ToObject(byte[] buffer) {
      // Reads the buffer into this same object and returns it. If field 1 is absent, HelpId keeps
      // its current value.
      return Deserialize(buffer, this);
    }
    
    public static RequestAcceptAllianceHelpNetwork Deserialize(Stream stream)
    {
      var instance = new RequestAcceptAllianceHelpNetwork();
     	Deserialize(stream, instance);
      return instance;
    }

		public static RequestAcceptAllianceHelpNetwork DeserializeLengthDelimited(Stream stream)
    {
      var instance = new RequestAcceptAllianceHelpNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
		public static RequestAcceptAllianceHelpNetwork DeserializeLength(Stream stream, int length)
    {
      var instance = new RequestAcceptAllianceHelpNetwork();
			DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static RequestAcceptAllianceHelpNetwork Deserialize(byte[] buffer)
    {
      var instance = new RequestAcceptAllianceHelpNetwork();
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    public static RequestAcceptAllianceHelpNetwork Deserialize(byte[] buffer, RequestAcceptAllianceHelpNetwork instance)
    {
      using(var ms = new MemoryStream(buffer))
      	Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads tags until ReadByte returns -1, so any bytes after the message in the stream would be
    /// read as more fields. Field 1 read twice keeps the last value.
    /// </summary>
    public static RequestAcceptAllianceHelpNetwork Deserialize(Stream stream, RequestAcceptAllianceHelpNetwork instance)
    {
      while (true)
      {
        int t = stream.ReadByte();
        if (t == -1)
          break;
        switch (t)
        {
          // 8 = (1 << 3) | 0, a varint field. For example, the bytes 0xAC 0x02 decode to 300.
          case 8:  //1
            instance.HelpId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)t, stream);
            switch (key.Field)
            {
              case 0:
                  throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
              default:
                // Any other field is skipped using its wire type, while field 0 throws above
                // because it is never valid.
                pb::ProtocolParser.SkipKey(stream, key);
              break;
            }
            break;
          }
        }
      }
      
      return instance;
    }

	public static RequestAcceptAllianceHelpNetwork DeserializeLengthDelimited(Stream stream, RequestAcceptAllianceHelpNetwork instance)
        {
            // Converts the prefix into an absolute end position. The loop must stop exactly there,
            // and it throws if a field runs past it or the stream ends first.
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
              instance.HelpId = (int)pb::ProtocolParser.ReadUInt64(stream);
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
    
		public static RequestAcceptAllianceHelpNetwork DeserializeLength(Stream stream, int length, RequestAcceptAllianceHelpNetwork instance) {
			// The end is the current position plus the caller's length, e.g. 20 + 3 gives 23. It
			// needs a stream that supports Position.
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
            instance.HelpId = (int)pb::ProtocolParser.ReadUInt64(stream);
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
    public static void Serialize(Stream stream, RequestAcceptAllianceHelpNetwork instance)
    {
      // Takes one item off the shared ProtocolParser.Stack and returns it after HelpId is written.
      var msposition0 = pb::ProtocolParser.Stack.Pop();
        // HelpId is always written, even when it is 0. A negative value is cast to ulong and
        // becomes a ten-byte varint.
        stream.WriteByte(8); //1
        pb::ProtocolParser.WriteUInt64(stream, ((ulong) instance.HelpId));
            
      pb::ProtocolParser.Stack.Push(msposition0);
    }
    
    public static byte[] SerializeToBytes(RequestAcceptAllianceHelpNetwork instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    public static void SerializeLengthDelimited(Stream stream, RequestAcceptAllianceHelpNetwork instance)
    {
      // Buffers the message first so its length can go in front of it, the layout that
      // DeserializeLengthDelimited expects.
      var data = RequestAcceptAllianceHelpNetwork.SerializeToBytes(instance);
      pb::ProtocolParser.WriteUInt32(stream, ((uint) data.Length));
      stream.Write(data, 0, data.Length);
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
