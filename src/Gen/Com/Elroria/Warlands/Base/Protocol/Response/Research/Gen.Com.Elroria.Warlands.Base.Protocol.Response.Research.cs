/*
 * Converts one research-finished response between protobuf wire bytes and an object holding a
 * status code, a list of entity updates and a research level id. Byte arrays and streams all lead
 * into three parsing loops that stop at the end of the stream, at a varint length prefix, or at a
 * length the caller supplies. Tag 10 carries the nested status message, tag 18 carries one entity
 * update per occurrence, and tag 24 carries the level id as a varint. Serializing writes these in
 * the same order and borrows a pooled MemoryStream, which must be pushed back afterwards, to
 * measure each nested message before writing its length.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research
{
	/// <summary>
	/// Parsing into an object that already holds data merges into it: the status message is filled
	/// in place and new entity updates are added after the old ones.
	/// </summary>
	[global::System.Serializable]
	public class ResponseResearchFinishedNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseResearchFinishedNetwork ()
		{
		}
		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3 is always serialized, so a value of 0 still costs the bytes 24 and 0.
		/// </summary>
		public int ResearchLevelId { get; set; }
		/// <summary>
		/// Deserializes into this same object, so reusing it across messages keeps adding to
		/// EntityUpdates.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return (IProtoBuf)ResponseResearchFinishedNetwork.Deserialize (buffer, this);
		}
		public static ResponseResearchFinishedNetwork Deserialize (Stream stream)
		{
			var instance = new ResponseResearchFinishedNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseResearchFinishedNetwork DeserializeLengthDelimited (Stream stream)
		{
			var instance = new ResponseResearchFinishedNetwork();
			ResponseResearchFinishedNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseResearchFinishedNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseResearchFinishedNetwork();
			ResponseResearchFinishedNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseResearchFinishedNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseResearchFinishedNetwork();
			using (var ms = new MemoryStream(buffer))
				ResponseResearchFinishedNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResearchFinishedNetwork Deserialize(byte[] buffer, ResponseResearchFinishedNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The loop ends only when ReadByte returns -1, so the stream may hold this one message and
		/// nothing more.
		/// </summary>
		public static ResponseResearchFinishedNetwork Deserialize(Stream stream, ResponseResearchFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Tag 18 is (2 << 3) | 2; each occurrence adds one element, so three tags
					// yield three list entries in wire order.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Tag 24 is (3 << 3) | 0, a varint; the 64-bit value is cast to int, which
					// brings a sign-extended negative id back to its original value.
					case 24:
						instance.ResearchLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Unknown or multi-byte keys are skipped, so fields this type does not know
					// are tolerated.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// A field number of 0 cannot occur in valid protobuf and is treated as a
						// corrupt stream.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length, then parses up to that absolute position; the stream has to
		/// report its Position.
		/// </summary>
		public static ResponseResearchFinishedNetwork DeserializeLengthDelimited(Stream stream, ResponseResearchFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes before the declared end is an error here, because the
				// prefix promised more data.
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ResearchLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// Catches a nested read that ran past the declared end, which would otherwise consume
			// bytes belonging to the next message.
			if(stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseResearchFinishedNetwork DeserializeLength(Stream stream, int length, ResponseResearchFinishedNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is absolute: with the stream at position 10 and a length of 5, parsing
			// stops at 15.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ResearchLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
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
			return ResponseResearchFinishedNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// A null status or a null list is omitted, but the level id is always written last.
		/// </summary>
		public static void Serialize(Stream stream, ResponseResearchFinishedNetwork instance)
		{
			// The pooled scratch stream is shared by every nested field and cleared before each
			// one, so each length prefix covers only that field's bytes.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entry in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entry);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					// Only length bytes are copied, because GetBuffer can return an array longer
					// than the data written.
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelId);
			// Returns the scratch stream to the shared pool for reuse by later serializers.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Serializes into a fresh MemoryStream; ToArray returns a copy that is exactly as long as
		/// the data.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseResearchFinishedNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The length is known only after the whole body has been built, so the body is serialized
		/// to an array first and then written after its varint prefix.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseResearchFinishedNetwork instance)
		{
			byte[] buffer = ResponseResearchFinishedNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
