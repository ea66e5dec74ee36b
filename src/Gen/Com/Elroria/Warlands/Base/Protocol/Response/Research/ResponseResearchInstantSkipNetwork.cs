/*
 * Converts a research instant-skip answer between its object form and protocol buffer bytes. Three
 * readers share one field switch and differ only in where they stop. Deserialize(Stream) runs to
 * the end of the stream, DeserializeLengthDelimited first reads a varint byte count, and
 * DeserializeLength takes the count as an argument; the byte[] overloads wrap a MemoryStream and
 * call the Stream reader. Every reader fills a passed-in instance, so reading into an existing
 * object merges rather than replaces. Serialize writes the fields in field order, ToBytes and
 * SerializeToBytes collect that output in an array, and SerializeLengthDelimited puts the array's
 * length in front of it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research
{
	
	/// <summary>
	/// Protocol buffer message for the answer to an instant research skip (the level started and
	/// finished at once): a status, zero or more entity updates and a research level id. Field 1 and 2 are nested messages, field 3 is a varint.
	/// </summary>
	[global::System.Serializable]
	public class ResponseResearchInstantSkipNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseResearchInstantSkipNetwork()
		{
		}
		
		/// <summary>
		/// Gets or sets the value of the "statusCode" field
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "entityUpdates" field
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "researchLevelXmlId" field
		/// </summary>
		public int ResearchLevelXmlId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Reads the buffer into this same instance and returns it, so a reused instance keeps its
		/// StatusCode object and adds to its EntityUpdates list.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reading stops only when ReadByte returns -1, so the stream must hold this one message
		/// and nothing after it; any trailing bytes would be parsed as more fields.
		/// </summary>
		public static ResponseResearchInstantSkipNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseResearchInstantSkipNetwork instance = new ResponseResearchInstantSkipNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message, as SerializeLengthDelimited writes it,
		/// and stops right after the message so other data can follow in the stream.
		/// </summary>
		public static ResponseResearchInstantSkipNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseResearchInstantSkipNetwork instance = new ResponseResearchInstantSkipNetwork();
			ResponseResearchInstantSkipNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseResearchInstantSkipNetwork instance = new ResponseResearchInstantSkipNetwork();
			ResponseResearchInstantSkipNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork Deserialize(byte[] buffer)
		{
			ResponseResearchInstantSkipNetwork instance = new ResponseResearchInstantSkipNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork Deserialize(byte[] buffer, ResponseResearchInstantSkipNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork Deserialize(Stream stream, ResponseResearchInstantSkipNetwork instance)
		{
			// An empty list is created before parsing, so EntityUpdates is non-null after any read
			// even when no field 2 arrived; a newly constructed instance starts with it null.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// The known keys are matched as one raw byte each: 10 is field 1 and 18 is field
				// 2, both length-delimited (wire type 2), and 24 is field 3 as a varint (wire type
				// 0). A field number of 16 or more needs a key of two bytes and goes through the
				// default branch.
				switch (keyByte)
				{
					case 10:
						// A second field 1 is merged into the status object already read instead
						// of replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Each occurrence of field 2 becomes one list entry, appended in arrival
						// order.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// The varint is read as 64 bits and cast to int; in an unchecked context
						// the low 32 bits are kept, so a negative id that Serialize wrote as a
						// sign-extended ten-byte varint reads back unchanged.
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// ReadKey decodes the whole key from the byte already read plus any
						// further key bytes. Field number 0 is never valid, so it signals a
						// corrupt or misaligned stream; any other unknown field is skipped by its
						// wire type and not kept.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork DeserializeLengthDelimited(Stream stream, ResponseResearchInstantSkipNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = (long)ProtocolParser.ReadUInt32(stream);
			// The byte count becomes an absolute end position, which needs a stream whose Position
			// can be read.
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Inside the announced length, the end of the stream is an error rather than the
				// normal end of the message.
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
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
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
			
			// A value that runs past the announced end leaves Position beyond it, and this check
			// turns that into an exception.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseResearchInstantSkipNetwork DeserializeLength(Stream stream, int length, ResponseResearchInstantSkipNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The byte count comes from the caller, so no prefix is read from the stream.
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
						instance.ResearchLevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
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
			
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseResearchInstantSkipNetwork instance)
		{
			// One scratch stream is borrowed for the whole call and cleared with SetLength(0)
			// before each nested message. Each nested message is written there first because its
			// length must be known before its bytes are written.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the internal array, which may be longer than the content, so
				// only length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdates_item in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdates_item);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			// Field 3 is written even when it is zero, while fields 1 and 2 are left out when
			// null.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelXmlId);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseResearchInstantSkipNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponseResearchInstantSkipNetwork instance)
		{
			// Serializing to an array first gives the byte count for the prefix. Example: with
			// StatusCode and EntityUpdates null and ResearchLevelXmlId 5, the body is the two
			// bytes 24, 5, so this writes 2, 24, 5.
			byte[] buffer = ResponseResearchInstantSkipNetwork.SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
