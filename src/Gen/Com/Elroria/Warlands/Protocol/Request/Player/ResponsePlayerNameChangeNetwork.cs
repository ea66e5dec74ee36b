/*
 * Converts a name-change response between objects and protocol buffer wire bytes: a status, a list
 * of entity updates, and the old and new names as fields 1 to 4. Every reading path ends in one of
 * three loops, and they differ only in where they stop: at end of stream, at a varint length
 * prefix, or at a length the caller gives. Writing goes through Serialize, which borrows a pooled
 * scratch stream to size nested messages before copying their bytes out. Reading into an existing
 * instance merges into it rather than replacing it.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

#region Designer generated code
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
  [global::System.Serializable]
  public class ResponsePlayerNameChangeNetwork : IProtoBuf
  {
    /// <summary>
    /// The constructor leaves every property null, and EntityUpdates becomes an empty list only
    /// when one of the reading methods runs.
    /// </summary>
    public ResponsePlayerNameChangeNetwork()
    {
    }

		/// <summary>
		/// Field 1, key byte 10, which is (1 &lt;&lt; 3) | 2 for a length-delimited nested message;
		/// when null it is left out of the output.
		/// </summary>
		private global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		/// <summary>
		/// Field 2, key byte 18; each element is written as its own repeated entry, and a null list
		/// writes nothing.
		/// </summary>
		private List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
		    set { _EntityUpdates = value; }
		}
		/// <summary>
		/// Field 3, key byte 26, stored as UTF-8 text; null is omitted, while an empty string is
		/// still written with length 0.
		/// </summary>
		private string _OldName;
		public string OldName
		{
			get { return _OldName; }
			set { _OldName = value; }
		}
		/// <summary>
		/// Field 4, key byte 34, encoded the same way as OldName.
		/// </summary>
		private string _NewName;
		public string NewName
		{
			get { return _NewName; }
			set { _NewName = value; }
		}
	
    /// <summary>
    /// Fills this same object from the buffer and returns it, so fields already set are merged with
    /// the decoded data, not cleared by it.
    /// </summary>
    public IProtoBuf ToObject(byte[] buffer)
    {
      return Deserialize(buffer, this);
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork Deserialize(Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork();
      Deserialize(stream, instance);
      return instance;
    }
		
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork DeserializeLengthDelimited(Stream stream)
    {
      global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
		
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork DeserializeLength(Stream stream, int length)
    {
      global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
    /// <summary>
    /// Reads keys until ReadByte reports the end of the stream, so the stream must hold exactly
    /// this message and nothing after it. The EntityUpdates list is created first because field 2
    /// appends to it; on an instance that already has entries, decoded updates are added after
    /// them.
    /// </summary>
    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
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
						// A second field 1 merges into the existing status object instead of
						// replacing it, which is how repeated occurrences of a nested message
						// combine.
						if(instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
					  instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						// Strings are last-value-wins, so a later field 3 overwrites an earlier
						// one.
						instance.OldName = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.NewName = ProtocolParser.ReadString(stream);
						continue;
						default:
							// Any other key byte is an unknown field or the first byte of a
							// multi-byte varint key (field numbers of 16 and up); ReadKey finishes
							// the key so SkipKey can step over the value by its wire type.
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

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is an absolute position: with a one-byte prefix of 5 read at position 0,
			// Position becomes 1 and limit becomes 6, so the loop consumes bytes 1 to 5.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
        int keyByte = stream.ReadByte();
				// Running out of bytes is an error here, since the prefix promised more data.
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
						instance.OldName = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.NewName = ProtocolParser.ReadString(stream);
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
			
			// A field that straddles the boundary leaves Position beyond limit; the loop exits,
			// but this check rejects the message.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same loop as DeserializeLengthDelimited, but the byte count comes from the caller
			// rather than from a prefix in the stream.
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
						instance.OldName = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.NewName = ProtocolParser.ReadString(stream);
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
		
    public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			// The scratch stream is needed because a nested message's length prefix must be
			// written before its content, and that length is known only after serializing it. It
			// is pushed back to the pool at the end.
			MemoryStream stream01 = ProtocolParser.Stack.Pop();
			
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing before each nested value keeps earlier content out of the measured
				// length.
				stream01.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(stream01, instance.StatusCode);
				uint length = (uint)stream01.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the backing array, which may be larger than the data, so only
				// length bytes are copied.
				stream.Write(stream01.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityupdates_item in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					stream01.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(stream01, entityupdates_item);
					uint length = (uint)stream01.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(stream01.GetBuffer(), 0, (int)length);
				}
			}
			if(instance.OldName != null)
			{
				stream.WriteByte(26);
				// The length prefix counts UTF-8 bytes, not characters: a 3-character name that
				// contains one two-byte character writes a length of 4.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.OldName));
			}
			if(instance.NewName != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.NewName));
			}
			
      ProtocolParser.Stack.Push(stream01);
    }
			
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			using (var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				return stream.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Player.ResponsePlayerNameChangeNetwork instance)
		{
			// The whole message is serialized first so its total byte count is known before the
			// varint prefix is written; DeserializeLengthDelimited reads this form back.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
}
#endregion
