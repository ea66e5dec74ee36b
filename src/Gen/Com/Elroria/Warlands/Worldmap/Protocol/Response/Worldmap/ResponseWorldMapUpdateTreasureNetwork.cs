/*
 * Converts a message holding a status code, a list of entity updates and a treasure between
 * Protocol Buffers bytes and objects. Tag bytes 10, 18 and 26 map to fields 1, 2 and 3, and any
 * other key is skipped unless its field is zero. Parsing can run to the end of the stream, up to a
 * length read as a varint prefix, or up to a length the caller gives. Serialize frames each
 * non-null field as tag, varint size and body. It uses a pooled scratch MemoryStream to measure
 * nested messages before writing them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
	[global::System.SerializableAttribute()]
	public class ResponseWorldMapUpdateTreasureNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseWorldMapUpdateTreasureNetwork()
		{
		}
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Each Deserialize overload replaces a null list with an empty one before reading, so
		/// after parsing it is never null. Field-2 records are appended in the order they arrive.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork Treasure { get; set; }
		
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Decodes into the current object. Existing StatusCode and Treasure objects take
			// merged values, and new entity updates are added to the end of the current list.
			return Deserialize(buffer, this);
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseWorldMapUpdateTreasureNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseWorldMapUpdateTreasureNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseWorldMapUpdateTreasureNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseWorldMapUpdateTreasureNetwork();
			// Wrapping the array makes its end the end of the stream, which is where the unbounded
			// parse stops.
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork Deserialize(byte[] buffer, ResponseWorldMapUpdateTreasureNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads until the stream reports end of data (-1), so anything after the message in the
		/// same stream would be parsed as more fields.
		/// </summary>
		public static ResponseWorldMapUpdateTreasureNetwork Deserialize(Stream stream, ResponseWorldMapUpdateTreasureNetwork instance)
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
					// A key is field number shifted left by 3, combined with wire type 2 for
					// length-delimited values: 10, 18 and 26 are fields 1, 2 and 3. A second
					// field-1 record merges into the StatusCode already decoded.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// As with StatusCode, a repeated field 3 updates the existing Treasure in
					// place instead of creating a new one.
					case 26:
						if(instance.Treasure == null)
							instance.Treasure = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream, instance.Treasure);
						continue;
					default:
						// Keys that are not single bytes matching 10, 18 or 26 are decoded in full
						// here. Field 0 means the bytes are misaligned and parsing stops with an
						// exception. Other fields are read past with SkipKey.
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
		
		public static ResponseWorldMapUpdateTreasureNetwork DeserializeLengthDelimited(Stream stream, ResponseWorldMapUpdateTreasureNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The body size comes from a varint prefix. Adding it to the current Position gives
			// the absolute end of the message, so the stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// The loop ends only when Position equals limit exactly. Overshooting means a
				// nested record ran past the declared size, and an exception is thrown.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// End of stream before limit means truncated data, so it throws here instead of
				// stopping quietly.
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
					case 26:
						if(instance.Treasure == null)
							instance.Treasure = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream, instance.Treasure);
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
			
			
			return instance;	
		}
		
		public static ResponseWorldMapUpdateTreasureNetwork DeserializeLength(Stream stream, int length, ResponseWorldMapUpdateTreasureNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller states how many bytes belong to the message. For example, length 12 at
			// position 40 gives limit 52.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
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
					case 26:
						if(instance.Treasure == null)
							instance.Treasure = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.DeserializeLengthDelimited(stream, instance.Treasure);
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
			
			
			return instance;	
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, ResponseWorldMapUpdateTreasureNetwork instance)
		{
			// Pooled scratch stream, pushed back onto ProtocolParser.Stack at the end. It is
			// emptied before each nested message so each size reflects only that message.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{	
				stream.WriteByte(10);
				msField.SetLength(0);
				// Nested bytes go to scratch first to learn their count, because the varint size
				// has to precede the body on the wire.
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// Only the first sizeStatusCode bytes of the underlying buffer are valid, since
				// GetBuffer may expose unused capacity.
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element becomes its own field-2 record. Nothing is written for a null or
				// empty list.
				foreach(var entityUpdates in instance.EntityUpdates)
				{	
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdates);
					uint sizeEntityUpdates = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, sizeEntityUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeEntityUpdates);
				}
			}
			// A null Treasure is omitted from the output, and the parse paths then leave Treasure
			// null.
			if(instance.Treasure != null)
			{	
				stream.WriteByte(26);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.DataITreasureNetwork.Serialize(msField, instance.Treasure);
				uint sizeTreasure = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeTreasure);
				stream.Write(msField.GetBuffer(), 0, (int)sizeTreasure);
			}
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseWorldMapUpdateTreasureNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns a copy trimmed to the bytes actually written.
				return ms.ToArray();
			}
		}
			
		public static void SerializeLengthDelimited(Stream stream, ResponseWorldMapUpdateTreasureNetwork instance)
		{
			// The message is first built into an array so its length can be written ahead of it. A
			// 200-byte message is preceded by the varint 0xC8 0x01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
