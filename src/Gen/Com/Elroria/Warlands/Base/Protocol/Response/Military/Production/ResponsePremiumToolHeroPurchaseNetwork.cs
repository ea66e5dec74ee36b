/*
 * Holds a purchase reply made of a status object, a list of entity updates and three integers (a
 * tool id, a hero id and an amount), and converts it to and from the protocol buffers wire format
 * with the SilentOrbit ProtocolBuffers runtime. Three deserialize paths run one shared key switch
 * and differ only in where the message ends: at end of stream, after a varint length prefix, or
 * after a length given by the caller. Serialize emits fields 1 to 5 in order, staging nested
 * messages in a pooled scratch stream, and the byte-array and length-delimited helpers are built
 * on it.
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
	/// StatusCode and EntityUpdates stay null until they are set or read, and the three integers
	/// start at zero.
	/// </summary>
	[global::System.Serializable]
	public class ResponsePremiumToolHeroPurchaseNetwork : IProtoBuf
	{
		public ResponsePremiumToolHeroPurchaseNetwork()
		{
		}
		
		DataStatusCodeNetwork _StatusCode;
		public DataStatusCodeNetwork StatusCode
		{
			get{ return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		/// <summary>
		/// Reading creates this list when it is null and then appends to it, so decoding into a
		/// reused instance adds to the entries already there.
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
		
		int _HeroId = default(int);
		public int HeroId
		{
			get{ return _HeroId; }
			set { _HeroId = value; }
		}
		
		int _Amount = default(int);
		public int Amount
		{
			get{ return _Amount; }
			set { _Amount = value; }
		}
		
		/// <summary>
		/// Decodes a buffer holding exactly one message into this instance and returns the same
		/// object.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Everything up to the end of the stream counts as this message, so nothing may follow it
		/// in the stream.
		/// </summary>
		public static ResponsePremiumToolHeroPurchaseNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponsePremiumToolHeroPurchaseNetwork instance = new ResponsePremiumToolHeroPurchaseNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponsePremiumToolHeroPurchaseNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponsePremiumToolHeroPurchaseNetwork instance = new ResponsePremiumToolHeroPurchaseNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller gives the body length, for example after reading a prefix itself, and no
		/// prefix is read here.
		/// </summary>
		public static ResponsePremiumToolHeroPurchaseNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponsePremiumToolHeroPurchaseNetwork instance = new ResponsePremiumToolHeroPurchaseNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponsePremiumToolHeroPurchaseNetwork Deserialize(byte[] buffer)
		{
			ResponsePremiumToolHeroPurchaseNetwork instance = new ResponsePremiumToolHeroPurchaseNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponsePremiumToolHeroPurchaseNetwork Deserialize(byte[] buffer, ResponsePremiumToolHeroPurchaseNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Ends when ReadByte returns -1, so the end of the stream between fields is a normal
		/// finish.
		/// </summary>
		public static ResponsePremiumToolHeroPurchaseNetwork Deserialize(Stream stream, ResponsePremiumToolHeroPurchaseNetwork instance)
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
                    // Key bytes encode field times 8 plus the wire type: 10 and 18 are fields 1
                    // and 2 as length-delimited messages, and 24, 32 and 40 are fields 3, 4 and 5
                    // as varints.
                    case 10:
					// A repeated StatusCode field merges into the object that was already read.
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
					// The 64-bit varint is cast to int, keeping its low 32 bits, so a negative id
					// written as a sign-extended varint round-trips.
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 40:
					instance.Amount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					default:
						// Unknown or multi-byte keys are parsed in full and their values skipped,
						// so fields this class does not know are ignored.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// A field number of 0 is never valid and shows that the reader is out of
						// step with the data.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		public static ResponsePremiumToolHeroPurchaseNetwork DeserializeLengthDelimited(Stream stream, ResponsePremiumToolHeroPurchaseNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// limit is the varint body length plus the current position, which gives the absolute
			// end offset; the stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before limit is an error here, unlike in the whole-stream
				// Deserialize.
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
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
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
			// A field that overruns the declared body leaves Position past limit, and that is
			// reported here.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponsePremiumToolHeroPurchaseNetwork DeserializeLength(Stream stream, int length, ResponsePremiumToolHeroPurchaseNetwork instance)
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
					instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(Stream stream, ResponsePremiumToolHeroPurchaseNetwork instance)
		{
			// Takes a scratch stream from the shared pool, because nested messages must be
			// measured before their length prefix is written.
			MemoryStream msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resets the scratch stream so no bytes remain from an earlier nested message.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Only length bytes are copied, because GetBuffer can return an array larger than
				// the written data.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				// Each list entry is written as a separate field 2 record; a null or empty list
				// produces nothing.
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
			// HeroId
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			// Amount
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
			// Puts the scratch stream back into the pool for later calls.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponsePremiumToolHeroPurchaseNetwork instance)
		{
			// Serializes into a fresh MemoryStream, and ToArray returns only the written bytes.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponsePremiumToolHeroPurchaseNetwork instance)
		{
			// The full body is built first so that its length is known for the varint prefix that
			// comes before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
