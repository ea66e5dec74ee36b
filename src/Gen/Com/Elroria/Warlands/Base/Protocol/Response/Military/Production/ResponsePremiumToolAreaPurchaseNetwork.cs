/*
 * Holds a purchase reply made of a status object, a list of entity updates and three integers (a
 * tool id, an area id and an amount), and converts it to and from the protocol buffers wire format
 * using the SilentOrbit ProtocolBuffers runtime. The Deserialize family differs only in how the
 * end of the message is found: end of stream, a varint length prefix, or a length the caller
 * supplies. All of them share the same per-key switch. Serialize writes fields 1 to 5 in order,
 * using a pooled scratch stream for the nested messages, and the byte and length-delimited helpers
 * build on it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production
{
	/// <summary>
	/// A new instance has a null StatusCode and a null EntityUpdates, and its three integers are
	/// zero.
	/// </summary>
	[global::System.Serializable]
	public class ResponsePremiumToolAreaPurchaseNetwork : IProtoBuf
	{
		public ResponsePremiumToolAreaPurchaseNetwork()
		{
		}
		
		DataStatusCodeNetwork _StatusCode;
		public DataStatusCodeNetwork StatusCode
		{
			get{ return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		/// <summary>
		/// Deserialization creates this list when it is null and then appends each entity update it
		/// reads, so a reused instance keeps its earlier entries.
		/// </summary>
		List<DataEntityUpdateNetwork> _EntityUpdates;
		public List<DataEntityUpdateNetwork> EntityUpdates
		{
			get{ return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
		
		int _ToolXmlId = default(int);
		public int ToolXmlId
		{
			get{ return _ToolXmlId; }
			set { _ToolXmlId = value; }
		}
		
		int _AreaId = default(int);
		public int AreaId
		{
			get{ return _AreaId; }
			set { _AreaId = value; }
		}
		
		int _Amount = default(int);
		public int Amount
		{
			get{ return _Amount; }
			set { _Amount = value; }
		}
		
		/// <summary>
		/// Fills this same instance from a buffer that holds exactly one message and returns it;
		/// existing entity updates stay and new ones are appended.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Treats everything up to the end of the stream as one message; use
		/// DeserializeLengthDelimited when more data follows it.
		/// </summary>
		public static ResponsePremiumToolAreaPurchaseNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponsePremiumToolAreaPurchaseNetwork instance = new ResponsePremiumToolAreaPurchaseNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponsePremiumToolAreaPurchaseNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponsePremiumToolAreaPurchaseNetwork instance = new ResponsePremiumToolAreaPurchaseNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller supplies the body size in bytes and no length prefix is read.
		/// </summary>
		public static ResponsePremiumToolAreaPurchaseNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponsePremiumToolAreaPurchaseNetwork instance = new ResponsePremiumToolAreaPurchaseNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponsePremiumToolAreaPurchaseNetwork Deserialize(byte[] buffer)
		{
			ResponsePremiumToolAreaPurchaseNetwork instance = new ResponsePremiumToolAreaPurchaseNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponsePremiumToolAreaPurchaseNetwork Deserialize(byte[] buffer, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads keys until ReadByte returns -1, so a stream that ends exactly between two fields
		/// ends the message normally.
		/// </summary>
		public static ResponsePremiumToolAreaPurchaseNetwork Deserialize(Stream stream, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch(keyByte)
				{
                    // Each key byte is the field number times 8 plus the wire type: 10 is field 1
                    // with type 2 (length-delimited), 18 is field 2 with type 2, and 24, 32 and 40
                    // are fields 3, 4 and 5 as varints.
                    case 10:
					// When StatusCode occurs a second time, it is merged into the existing object
					// rather than replacing it.
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					case 24:
					// The varint is read as 64 bits and cast to int, which keeps the low 32 bits;
					// -1, written as the sign-extended 0xFFFFFFFFFFFFFFFF, reads back as -1.
					instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					default:
						// Any other key, including multi-byte keys for field numbers above 15, is
						// fully parsed and its value skipped, so extra fields from a newer sender
						// do not break decoding.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 cannot occur in valid data, so it means the reader has
						// lost its place.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		public static ResponsePremiumToolAreaPurchaseNetwork DeserializeLengthDelimited(Stream stream, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// The varint prefix gives the body length, and limit becomes the absolute position
			// where the body ends; this requires a stream that supports Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of data is an error and not a normal end.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch(keyByte)
				{
                    case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					case 24:
					instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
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
			// If a field read runs beyond limit, Position ends up past it, and that is reported
			// here.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponsePremiumToolAreaPurchaseNetwork DeserializeLength(Stream stream, int length, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch(keyByte)
				{
                    case 10:
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
					case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
					case 24:
					instance.ToolXmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(Stream stream, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			// Borrows a shared scratch stream, because each nested message must be written there
			// first so its length prefix can precede its bytes.
			MemoryStream msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears whatever the previous nested message left in the scratch stream.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the underlying array, which can be longer than the data, so
				// only length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				// Each entry becomes its own field 2 record; a null or empty list writes nothing.
				foreach(DataEntityUpdateNetwork entity in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, entity);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			// ToolXmlId
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ToolXmlId);
			// AreaId
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			// Amount
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
			// Returns the scratch stream to the pool for the next Serialize call.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			// Writes into a fresh MemoryStream, and ToArray copies out exactly the bytes written.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponsePremiumToolAreaPurchaseNetwork instance)
		{
			// The whole message is serialized first, because its byte count must be written as a
			// varint before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
