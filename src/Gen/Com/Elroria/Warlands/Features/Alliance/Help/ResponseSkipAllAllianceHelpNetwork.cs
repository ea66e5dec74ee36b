/*
 * Converts a response message holding a status code and a list of entity updates to and from
 * protocol buffer wire bytes. Reading goes through one of three key-dispatch loops, which stop at
 * end of stream, after the byte count in a varint prefix, or after a byte count the caller gives.
 * The other Deserialize overloads and ToObject create or wrap an instance and hand it to one of
 * these loops. Serialize writes each present field as a tag byte, a varint length and the nested
 * bytes, staging them in a scratch MemoryStream taken from ProtocolParser.Stack.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Features.Alliance.Help
{
	[global::System.Serializable]
	public class ResponseSkipAllAllianceHelpNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf 
	{
		public ResponseSkipAllAllianceHelpNetwork()
		{
		}

		/// <summary>
		/// Field 1, tag byte 10 (0x0a); null when absent on input and skipped on output while null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated, tag byte 18 (0x12). Readers create an empty list here when it is
		/// null, so it is non-null after any read; entries already present are kept and new ones
		/// appended.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			// Fills this instance in place, so existing values are merged with or added to rather
			// than reset.
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until end of stream, so the stream must contain only this message.
		/// </summary>
		public static ResponseSkipAllAllianceHelpNetwork Deserialize(Stream stream)
		{
			ResponseSkipAllAllianceHelpNetwork instance = new ResponseSkipAllAllianceHelpNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count first and stops after that many bytes, so several messages can
		/// follow one another in one stream.
		/// </summary>
		public static ResponseSkipAllAllianceHelpNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseSkipAllAllianceHelpNetwork instance = new ResponseSkipAllAllianceHelpNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseSkipAllAllianceHelpNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseSkipAllAllianceHelpNetwork instance = new ResponseSkipAllAllianceHelpNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseSkipAllAllianceHelpNetwork Deserialize(byte[] buffer)
		{
			ResponseSkipAllAllianceHelpNetwork instance = new ResponseSkipAllAllianceHelpNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseSkipAllAllianceHelpNetwork Deserialize(byte[] buffer, ResponseSkipAllAllianceHelpNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Both known keys fit in one byte: (1 &lt;&lt; 3) | 2 = 10 and (2 &lt;&lt; 3) | 2 = 18,
		/// field numbers with wire type 2. Any other byte is decoded as a general key.
		/// </summary>
		public static ResponseSkipAllAllianceHelpNetwork Deserialize(Stream stream, ResponseSkipAllAllianceHelpNetwork instance)
		{
			// Ensures case 18 always has a list to add to.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes is the normal end here, because this form has no length to
				// check.
				if(keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						// A repeated StatusCode field is read into the existing object instead of
						// creating a new one.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Entries are appended in the order they appear on the wire.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						// ReadKey continues a key that may take more bytes. Field 0 cannot occur
						// in valid protocol buffers, so it signals misaligned input. Other unknown
						// fields are skipped by wire type.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
						
			return instance;
		}

		public static ResponseSkipAllAllianceHelpNetwork DeserializeLengthDelimited(Stream stream, ResponseSkipAllAllianceHelpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is turned into an absolute end position. A prefix of 12 read when
			// Position is then 3 stops reading at 15.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream before limit means a truncated message, so this throws.
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A nested read that overran the declared end leaves Position past limit, and the loop
			// condition alone would not report it.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseSkipAllAllianceHelpNetwork DeserializeLength(Stream stream, int length, ResponseSkipAllAllianceHelpNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The stop point is the current position plus the caller's length; no prefix is read.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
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
		
		public static void Serialize(Stream stream, ResponseSkipAllAllianceHelpNetwork instance)
		{
			// The scratch stream lets each nested message be measured before its length prefix is
			// written. It goes back on the stack after the last field.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				// 0x0a is field 1 with wire type 2, matching case 10 in the readers.
				stream.WriteByte(0xa);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Only length bytes are copied, because GetBuffer can expose unused capacity
				// beyond the written data.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					// 0x12 is field 2. The scratch stream is emptied before each entry so that no
					// bytes from the previous entry remain.
					stream.WriteByte(0x12);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseSkipAllAllianceHelpNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray returns just the written bytes, ready for ToBytes or a length prefix.
				return stream.ToArray();
			}
		}
        
		public static void SerializeLengthDelimited(Stream stream, ResponseSkipAllAllianceHelpNetwork instance)
		{
			// Serializing to an array first gives the total length needed for the varint prefix
			// ahead of the body.
			var data = ResponseSkipAllAllianceHelpNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
