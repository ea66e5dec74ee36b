/*
 * Converts a first-view world-map response between protocol buffer bytes and an object with an
 * optional status code and five repeated sub-message lists: entity updates, battles, heroes,
 * movements and treasures. Decoding creates or takes an instance, ensures every list exists, then
 * reads one key byte at a time. Fields 1 to 6 go to each sub-message type's length-delimited
 * decoder, and anything else is skipped. The three decode loops share this field handling and
 * differ only in how they find the end: stream end, a leading varint length, or a length passed
 * in. Encoding writes fields in number order, measuring each sub-message in a pooled scratch
 * stream so its length can precede its bytes.
 */
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using System.IO;
using SilentOrbit.ProtocolBuffers;

 
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{[global::System.Serializable]
public class ResponseWorldMapFirstViewNetwork : IProtoBuf
{
	public ResponseWorldMapFirstViewNetwork()
	{
	}
	
	/// <summary>
	/// Field 1, the only single-valued field. A repeat in the input is merged into the object
	/// already held.
	/// </summary>
	public DataStatusCodeNetwork StatusCode { get; set; }
	
	public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
	
	/// <summary>
	/// Fields 3 to 6 are repeated, and each element travels as one length-delimited entry with its
	/// own key byte.
	/// </summary>
	public List<DataBattleNetwork> Battles { get; set; }
	
	public List<DataWorldMapHeroNetwork> Heroes { get; set; }
	
	public List<DataIWorldMapMovementViewNetwork> Movements { get; set; }
	
	public List<DataITreasureNetwork> Treasures { get; set; }
	
	/// <summary>
	/// Fills this object in place, so its lists grow by whatever the buffer holds; to start from
	/// empty, clear the lists or use a static Deserialize that builds a new instance.
	/// </summary>
	public IProtoBuf ToObject(byte[] buffer)
	{
		return Deserialize(buffer, this);
	}
	/// <summary>
	/// Consumes the stream to its end, so it fits a stream that carries exactly one message.
	/// </summary>
	public static ResponseWorldMapFirstViewNetwork Deserialize(System.IO.Stream stream)
	{
		ResponseWorldMapFirstViewNetwork instance = new ResponseWorldMapFirstViewNetwork();
		Deserialize(stream, instance);
		return instance;
	}
	
	/// <summary>
	/// Reads a varint byte count first, then stops exactly at that many bytes, leaving the rest of
	/// the stream for the caller.
	/// </summary>
	public static ResponseWorldMapFirstViewNetwork DeserializeLengthDelimited(System.IO.Stream stream)
	{
		ResponseWorldMapFirstViewNetwork instance = new ResponseWorldMapFirstViewNetwork();
		ResponseWorldMapFirstViewNetwork.DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static ResponseWorldMapFirstViewNetwork DeserializeLength(System.IO.Stream stream, int length)
	{
		ResponseWorldMapFirstViewNetwork instance = new ResponseWorldMapFirstViewNetwork();
		ResponseWorldMapFirstViewNetwork.DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static ResponseWorldMapFirstViewNetwork Deserialize(byte[] buffer)
	{
		ResponseWorldMapFirstViewNetwork instance = new ResponseWorldMapFirstViewNetwork();
		using (var ms = new System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
	/// <summary>
	/// Runs the end-of-stream loop over a MemoryStream wrapped around buffer.
	/// </summary>
	public static ResponseWorldMapFirstViewNetwork Deserialize(byte[] buffer, ResponseWorldMapFirstViewNetwork instance)
	{
		using (var ms = new System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
	public static ResponseWorldMapFirstViewNetwork Deserialize(System.IO.Stream stream, ResponseWorldMapFirstViewNetwork instance)
	{
		// All five lists must exist before the loop, because the case branches call Add on them
		// without a null check.
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.Battles == null)
			instance.Battles = new List<DataBattleNetwork>();
		if(instance.Heroes == null)
			instance.Heroes = new List<DataWorldMapHeroNetwork>();
		if(instance.Movements == null)
			instance.Movements = new List<DataIWorldMapMovementViewNetwork>();
		if(instance.Treasures == null)
			instance.Treasures = new List<DataITreasureNetwork>();
		while(true)
		{
			// A value of -1 here is the normal finish, since this variant has no length to reach.
			int keyByte = stream.ReadByte();
			if (keyByte == -1)
				break;
			
			switch(keyByte)
			{  
				// Catches field numbers above 6, field numbers 1 to 6 with a wire type other than
				// 2, and any multi-byte key, then skips the value so decoding continues with the
				// next field.
				default:
				{
					var key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if(field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                	
					ProtocolParser.SkipKey(stream, key);
					continue;
				}           	
				// 10 is field 1 with wire type 2. Creating the status code only when null lets a
				// later occurrence merge into the first.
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
				// 26 is field 3 with wire type 2 (3<<3 | 2): one battle per occurrence.
				case 26:
				{
					instance.Battles.Add(DataBattleNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				// 34 is field 4 with wire type 2 (4<<3 | 2): one hero per occurrence.
				case 34:
				{
					instance.Heroes.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				// 42 is field 5 with wire type 2 (5<<3 | 2): one movement per occurrence.
				case 42:
				{
					instance.Movements.Add(DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				// 50 is field 6 with wire type 2 (6<<3 | 2): one treasure per occurrence.
				case 50:
				{
					instance.Treasures.Add(DataITreasureNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
			}
		}
		
	return instance;
	}
	
	public static ResponseWorldMapFirstViewNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapFirstViewNetwork instance)
	{
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.Battles == null)
			instance.Battles = new List<DataBattleNetwork>();
		if(instance.Heroes == null)
			instance.Heroes = new List<DataWorldMapHeroNetwork>();
		if(instance.Movements == null)
			instance.Movements = new List<DataIWorldMapMovementViewNetwork>();
		if(instance.Treasures == null)
			instance.Treasures = new List<DataITreasureNetwork>();
		// The limit is measured from the position just after the prefix, so a zero prefix yields a
		// message with all lists empty and StatusCode untouched.
		long limit = ProtocolParser.ReadUInt32(stream);
		limit += stream.Position;
		while(true)
		{
			// Each nested decoder must end exactly on the limit. Overshooting means the prefixes
			// disagree, and that is reported instead of reading into the next message.
			if (stream.Position >= limit)
			{
				if (stream.Position == limit)
					break;
				else	
					throw new ProtocolBufferException("Read past max limit");
			}
			
			int keyByte = stream.ReadByte();
			// An early end of data inside a promised length is an error here, unlike the unbounded
			// loop.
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
					instance.Battles.Add(DataBattleNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 34:
				{
					instance.Heroes.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 42:
				{
					instance.Movements.Add(DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 50:
				{
					instance.Treasures.Add(DataITreasureNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
			}
		}
		
	return instance;
	}
	
	public static ResponseWorldMapFirstViewNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseWorldMapFirstViewNetwork instance)
	{
		if(instance.EntityUpdates == null)
			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
		if(instance.Battles == null)
			instance.Battles = new List<DataBattleNetwork>();
		if(instance.Heroes == null)
			instance.Heroes = new List<DataWorldMapHeroNetwork>();
		if(instance.Movements == null)
			instance.Movements = new List<DataIWorldMapMovementViewNetwork>();
		if(instance.Treasures == null)
			instance.Treasures = new List<DataITreasureNetwork>();
		// The caller's length plays the part of the prefix; for a stream at position 20 with
		// length 8, reading stops at 28.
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
					instance.Battles.Add(DataBattleNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 34:
				{
					instance.Heroes.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 42:
				{
					instance.Movements.Add(DataIWorldMapMovementViewNetwork.DeserializeLengthDelimited(stream));
				continue;
				}
				case 50:
				{
					instance.Treasures.Add(DataITreasureNetwork.DeserializeLengthDelimited(stream));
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

	public static void Serialize(System.IO.Stream stream, ResponseWorldMapFirstViewNetwork instance)
	{
		// The pooled scratch stream is shared through ProtocolParser.Stack, and is handed back
		// once all fields are written.
		var msField = ProtocolParser.Stack.Pop();
		if (instance.StatusCode != null)
		{
			stream.WriteByte(10); 
		    // Resetting the length, not creating a new stream, reuses the same buffer for every
		    // sub-message.
		    msField.SetLength(0);
			DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
			var length = (uint)msField.Length; 
		    ProtocolParser.WriteUInt32(stream, length);
			// Only the measured length is copied, because GetBuffer may return spare capacity
			// beyond the written data.
			stream.Write(msField.GetBuffer(), 0, (int)length);
		}
		if (instance.EntityUpdates != null)
		{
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
		// Each battle is written separately under key 26, which matches the decode branch that
		// appends per occurrence.
		if (instance.Battles != null)
		{
			foreach(var battlesItem in instance.Battles)
			{
				stream.WriteByte(26); 
			    msField.SetLength(0);
				DataBattleNetwork.Serialize(msField, battlesItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		if (instance.Heroes != null)
		{
			foreach(var heroesItem in instance.Heroes)
			{
				stream.WriteByte(34); 
			    msField.SetLength(0);
				DataWorldMapHeroNetwork.Serialize(msField, heroesItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		if (instance.Movements != null)
		{
			foreach(var movementsItem in instance.Movements)
			{
				stream.WriteByte(42); 
			    msField.SetLength(0);
				DataIWorldMapMovementViewNetwork.Serialize(msField, movementsItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		// Treasures come last, so field 6 follows all the other fields in the output.
		if (instance.Treasures != null)
		{
			foreach(var treasuresItem in instance.Treasures)
			{
				stream.WriteByte(50); 
			    msField.SetLength(0);
				DataITreasureNetwork.Serialize(msField, treasuresItem);
				var length = (uint)msField.Length; 
			    ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
		}
		ProtocolParser.Stack.Push(msField);
	}

	/// <summary>
	/// Returns a copy sized to the data via ToArray, not the stream's larger internal buffer.
	/// </summary>
	public static byte[] SerializeToBytes(ResponseWorldMapFirstViewNetwork instance)
	{
		using (var ms = new System.IO.MemoryStream())
		{	
			Serialize(ms, instance);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// Prefixes the encoded bytes with their count, giving the input that
	/// DeserializeLengthDelimited expects.
	/// </summary>
	public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseWorldMapFirstViewNetwork instance)
	{
		var serialized = SerializeToBytes(instance);
		ProtocolParser.WriteUInt32(stream, (uint)serialized.Length);
		stream.Write(serialized, 0, serialized.Length);
	}
}
}
