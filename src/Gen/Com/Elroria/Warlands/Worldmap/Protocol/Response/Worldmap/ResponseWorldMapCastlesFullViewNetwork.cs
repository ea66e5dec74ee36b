/*
 * Converts a castles-view world-map response between the protocol buffer wire format and an object
 * holding an optional status code and two lists of sub-messages. Each decode entry point creates
 * or takes an instance, makes sure both lists exist, then reads key bytes in a loop. Recognised
 * fields go to the matching sub-message's length-delimited decoder, and unknown fields are
 * skipped. The three decode loops differ only in where they stop: at stream end, at a varint
 * length prefix, or at a length the caller gives. Encoding borrows a scratch MemoryStream from
 * ProtocolParser.Stack to measure each sub-message before writing its key, length and bytes, then
 * returns it.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using System.IO;
using SilentOrbit.ProtocolBuffers;

 
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{[global::System.Serializable]
public class ResponseWorldMapCastlesFullViewNetwork : IProtoBuf
{
	public ResponseWorldMapCastlesFullViewNetwork()
	{
	}
	
	/// <summary>
	/// Field 1. It stays null when absent from the input, and is omitted on encode when null.
	/// </summary>
	public DataStatusCodeNetwork StatusCode { get; set; }
	
	/// <summary>
	/// Field 2, repeated. Each element is written as its own length-delimited entry under the same
	/// key.
	/// </summary>
	public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
	
	/// <summary>
	/// Field 3, repeated in the same way as EntityUpdates.
	/// </summary>
	public List<DataWorldMapCastlesFullViewNetwork> WorldMapObjects { get; set; }
	
	/// <summary>
	/// Decodes into this same object instead of a new one, so an existing status code is merged
	/// into and both lists are appended to, not replaced.
	/// </summary>
	public IProtoBuf ToObject(byte[] buffer)
	{
		return Deserialize(buffer, this);
	}
	/// <summary>
	/// Reads until the stream reports its end, so it consumes everything left; use the
	/// length-bounded variants when more data follows the message.
	/// </summary>
	public static ResponseWorldMapCastlesFullViewNetwork Deserialize(System.IO.Stream stream)
	{
		ResponseWorldMapCastlesFullViewNetwork instance = new ResponseWorldMapCastlesFullViewNetwork();
		Deserialize(stream, instance);
		return instance;
	}
	
	/// <summary>
	/// Expects a varint byte count before the message body, which is the format
	/// SerializeLengthDelimited writes.
	/// </summary>
	public static ResponseWorldMapCastlesFullViewNetwork DeserializeLengthDelimited(System.IO.Stream stream)
	{
		ResponseWorldMapCastlesFullViewNetwork instance = new ResponseWorldMapCastlesFullViewNetwork();
		ResponseWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static ResponseWorldMapCastlesFullViewNetwork DeserializeLength(System.IO.Stream stream, int length)
	{
		ResponseWorldMapCastlesFullViewNetwork instance = new ResponseWorldMapCastlesFullViewNetwork();
		ResponseWorldMapCastlesFullViewNetwork.DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static ResponseWorldMapCastlesFullViewNetwork Deserialize(byte[] buffer)
	{
		ResponseWorldMapCastlesFullViewNetwork instance = new ResponseWorldMapCastlesFullViewNetwork();
		using (var ms = new System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
	/// <summary>
	/// Decodes the whole buffer into the given instance, with the same merge-and-append behaviour
	/// as the stream overload.
	/// </summary>
	public static ResponseWorldMapCastlesFullViewNetwork Deserialize(byte[] buffer, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		using (var ms = new System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
	public static ResponseWorldMapCastlesFullViewNetwork Deserialize(System.IO.Stream stream, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		// Lists are created only when null, so decoding into a reused instance keeps the earlier
		// elements and adds to them.
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.WorldMapObjects == null)
			instance.WorldMapObjects = new List<DataWorldMapCastlesFullViewNetwork>();
		while(true)
		{
			// A single-byte key holds the field number shifted left three bits, ORed with the wire
			// type. A value of -1 means the stream ended cleanly between fields.
			int keyByte = stream.ReadByte();
			if (keyByte == -1)
				break;
			
			switch(keyByte)
			{  
				// Reached for unknown fields, for known field numbers with another wire type, and
				// for keys whose varint needs more than one byte. ReadKey finishes decoding the
				// key from this first byte, and SkipKey discards its value.
				default:
				{
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					// Field number 0 is never valid in protocol buffers, so it signals a corrupt
					// or misaligned stream.
					if(field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                	
					ProtocolParser.SkipKey(stream, key);
					continue;
				}           	
				// 10 is field 1 with wire type 2 (1<<3 | 2). A second status code is merged into
				// the existing object rather than replacing it.
				case 10:
				{
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				continue;
				}
				// 18 is field 2 with wire type 2 (2<<3 | 2). Every occurrence appends one entity
				// update.
				case 18:
				{
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				// 26 is field 3 with wire type 2 (3<<3 | 2), appending one world-map object per
				// occurrence.
				case 26:
				{
					instance.WorldMapObjects.Add(DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
			}
		}
		
	return instance;
	}
	
	public static ResponseWorldMapCastlesFullViewNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.WorldMapObjects == null)
			instance.WorldMapObjects = new List<DataWorldMapCastlesFullViewNetwork>();
		// Turns the prefix into an absolute end position. For example, a prefix of 5 read when the
		// stream then sits at 1 gives a limit of 6, and the loop stops exactly there.
		long limit = ProtocolParser.ReadUInt32(stream);
		limit += stream.Position;
		while(true)
		{
			// Landing past the limit means a sub-message ran beyond this message's bounds, and
			// that is raised as an error instead of being accepted.
			if (stream.Position >= limit)
			{
				if (stream.Position == limit)
					break;
				else	
					throw new ProtocolBufferException("Read past max limit");
			}
			
			int keyByte = stream.ReadByte();
			// Unlike the unbounded loop, running out of data before the limit is an error, because
			// the length promised more bytes.
			if (keyByte == -1)
				throw new System.IO.EndOfStreamException();
			switch(keyByte)
			{  
				default:
				{
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if(field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                	
					ProtocolParser.SkipKey(stream, key);
					continue;
				}           	
				case 10:
				{
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				continue;
				}
				case 18:
				{
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 26:
				{
					instance.WorldMapObjects.Add(DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
			}
		}
		
	return instance;
	}
	
	public static ResponseWorldMapCastlesFullViewNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.WorldMapObjects == null)
			instance.WorldMapObjects = new List<DataWorldMapCastlesFullViewNetwork>();
		// Same bounded loop as DeserializeLengthDelimited, except the caller supplies the byte
		// count instead of it being read from the stream.
		long limit = stream.Position + length;
		while(true)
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
				throw new System.IO.EndOfStreamException();
			switch(keyByte)
			{  
				default:
				{
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if(field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                	
					ProtocolParser.SkipKey(stream, key);
					continue;
				}           	
				case 10:
				{
					if(instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				continue;
				}
				case 18:
				{
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 26:
				{
					instance.WorldMapObjects.Add(DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
			}
		}
		
	return instance;
	}

	public byte[] ToBytes()
	{
		return SerializeToBytes(this);
	}

	public static void Serialize(System.IO.Stream stream, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		// The scratch stream comes from a shared pool and is pushed back at the end. Each
		// sub-message is written into it first because its length must come before its bytes on
		// the wire.
		var msField = ProtocolParser.Stack.Pop();
		if (instance.StatusCode != null)
		{
			stream.WriteByte(10); 
		    // Clearing the scratch stream before each sub-message keeps the previous sub-message's
		    // bytes out of this length.
		    msField.SetLength(0);
			DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
			var length = (uint)msField.Length; 
		    ProtocolParser.WriteUInt32(stream, length);
			// GetBuffer exposes the internal array, which can be longer than the data, so only
			// length bytes are copied.
			stream.Write(msField.GetBuffer(), 0, (int)length);
		}
		if (instance.EntityUpdates != null)
		{
			// An empty list writes nothing, so on decode it comes back as an empty list, the same
			// as a null one.
			foreach(var entityupdatesItem in instance.EntityUpdates)
			{
				stream.WriteByte(18); 
			    msField.SetLength(0);
				DataEntityUpdateNetwork.Serialize(msField, entityupdatesItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		if (instance.WorldMapObjects != null)
		{
			foreach(var worldmapobjectsItem in instance.WorldMapObjects)
			{
				stream.WriteByte(26); 
			    msField.SetLength(0);
				DataWorldMapCastlesFullViewNetwork.Serialize(msField, worldmapobjectsItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		ProtocolParser.Stack.Push(msField);
	}

	public static byte[] SerializeToBytes(ResponseWorldMapCastlesFullViewNetwork instance)
	{
		using (var ms = new System.IO.MemoryStream())
		{	
			Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// Encodes into a separate array first so the total size is known for the varint prefix.
	/// </summary>
	public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapCastlesFullViewNetwork instance)
	{
		var serialized = SerializeToBytes(instance);
		ProtocolParser.WriteUInt32(stream, (uint)serialized.Length);
		stream.Write(serialized, 0, serialized.Length);
	}
}
} 
