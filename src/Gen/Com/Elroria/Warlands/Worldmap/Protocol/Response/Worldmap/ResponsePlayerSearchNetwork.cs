/*
 * Encodes and decodes a player search result as protocol buffer wire bytes: a status (field 1),
 * any number of entity updates (field 2) and a hex-grid coordinate (field 3), all carried as
 * length-delimited nested messages. The static Deserialize overloads create or receive an instance
 * and hand it to one of three parsing loops. These stop at end of stream, at a length read from a
 * varint prefix, or at a length the caller supplies. Serialize writes each non-null field, sizing
 * nested messages in a pooled scratch stream first. Decoding into an existing instance merges
 * rather than resets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

#region Designer generated code
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
  [global::System.Serializable]
  public class ResponsePlayerSearchNetwork : IProtoBuf
  {
    /// <summary>
    /// All properties start null and only the reading paths turn EntityUpdates into an empty list,
    /// so code that builds a response by hand must create the list before adding to it.
    /// </summary>
    public ResponsePlayerSearchNetwork()
    {
    }

		/// <summary>
		/// Wire field 1, key byte 10, which packs field number 1 with wire type 2 as (1 &lt;&lt; 3)
		/// | 2.
		/// </summary>
		private global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		/// <summary>
		/// Wire field 2, key byte 18; there is one entry per element, so two updates produce key 18
		/// twice.
		/// </summary>
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
		    set { _EntityUpdates = value; }
		}
		/// <summary>
		/// Wire field 3, key byte 26; like StatusCode, it is omitted when null.
		/// </summary>
		private global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork _Coordinate;
		public global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Coordinate
		{
			get { return _Coordinate; }
			set { _Coordinate = value; }
		}
	
    /// <summary>
    /// Decodes the buffer into this object itself, merging with whatever it already holds, and
    /// returns it.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork Deserialize(Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork();
      Deserialize(stream, instance);
      return instance;
    }
		
    public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork DeserializeLengthDelimited(Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
		
    public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork DeserializeLength(Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

		/// <summary>
		/// The buffer is wrapped in a MemoryStream, so the whole array is treated as one message
		/// with no length prefix.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
    /// <summary>
    /// Parses until the stream is exhausted, so any bytes after the message would be read as
    /// further fields. EntityUpdates is made non-null first because case 18 adds to it.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
        int keyByte = stream.ReadByte();
				if(keyByte == -1)
          break;
        switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					  instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						// When a coordinate already exists, the nested fields are decoded into it,
						// so a coordinate split across two field 3 entries ends up with both
						// parts.
						if(instance.Coordinate == null)
							instance.Coordinate = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Coordinate);
						continue;
						default:
							// Key bytes not matched above are unknown fields or the start of a
							// longer varint key. Field number 0 is never valid in the protocol
							// buffer format, so it signals corrupt input rather than something to
							// skip.
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint fieldId = key.Field;
							if (fieldId == 0)
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
							ProtocolParser.SkipKey(stream, key);
							continue;
				}
			}
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is a byte count measured from just after the prefix itself: a one-byte
			// prefix of 20 read at position 10 leaves Position at 11 and gives limit 31.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
        int keyByte = stream.ReadByte();
				// Hitting end of stream inside the declared length means the data was truncated.
				if(keyByte == -1)
					throw new EndOfStreamException();
        switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					  instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Coordinate == null)
							instance.Coordinate = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Coordinate);
						continue;
						default:
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint fieldId = key.Field;
							if (fieldId == 0)
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
							ProtocolParser.SkipKey(stream, key);
							continue;
				}
			}
			
			// Reaching here with Position greater than limit means the last field ran past the
			// declared length, so the message is rejected.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller already knows the length, for example from its own framing, so no prefix
			// is read.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
        int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
        switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					  instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Coordinate == null)
							instance.Coordinate = global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Coordinate);
						continue;
						default:
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint fieldId = key.Field;
							if (fieldId == 0)
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
							ProtocolParser.SkipKey(stream, key);
							continue;
				}
			}
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }
		
    public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			// A nested message needs its byte length written before its body, and serializing into
			// this borrowed scratch stream first gives that length. The Push at the end returns
			// the stream for reuse.
			MemoryStream stream01 = ProtocolParser.Stack.Pop();
			
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncate so the measured length covers only this value.
				stream01.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(stream01, instance.StatusCode);
				uint length = (uint)stream01.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Only the first length bytes of GetBuffer are data; the rest of the array is
				// spare capacity.
				stream.Write(stream01.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityupdates_item in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					// The scratch stream is reused for every element, so it is reset each time.
					stream01.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(stream01, entityupdates_item);
					uint length = (uint)stream01.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(stream01.GetBuffer(), 0, (int)length);
				}
			}
			if(instance.Coordinate != null)
			{
				stream.WriteByte(26);
				stream01.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(stream01, instance.Coordinate);
				uint length = (uint)stream01.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(stream01.GetBuffer(), 0, (int)length);
			}
			
      ProtocolParser.Stack.Push(stream01);
    }
			
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			using (var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray copies only the bytes actually written, not the stream's spare capacity.
				return stream.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap.ResponsePlayerSearchNetwork instance)
		{
			// Produces the framed form that DeserializeLengthDelimited expects: a varint total
			// length followed by the message bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
}
#endregion
