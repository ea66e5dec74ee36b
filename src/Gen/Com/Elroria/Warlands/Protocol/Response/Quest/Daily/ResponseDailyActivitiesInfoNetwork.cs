/*
 * Reads and writes the daily activities info response in protocol buffer wire format: a status
 * code, entity updates, a reward set id, a component id and the collected step numbers. Reading
 * and writing work the same way as the other response types. There are three loops: one stops at
 * the end of the stream, one at a varint prefix it reads first, and one at a length the caller
 * gives. The remaining readers create an instance or wrap a MemoryStream and call into those
 * loops. Serialize writes fields 1 to 5 in order, and the array and length-prefixed writers call
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily
{
    /// <summary>
    /// Key bytes handled below: 10 and 18 are fields 1 and 2 as length-delimited messages; 24, 32
    /// and 40 are fields 3, 4 and 5 as varints.
    /// </summary>
    [global::System.Serializable]
    public class ResponseDailyActivitiesInfoNetwork : IProtoBuf
    {
    	public ResponseDailyActivitiesInfoNetwork()
    	{
    	}

    	/// <summary>
    	/// Field 1; null unless present in the input, and left out when writing if still null.
    	/// </summary>
    	public DataStatusCodeNetwork StatusCode { get; set; }
    	/// <summary>
    	/// Field 2, repeated nested messages, appended in the order they arrive.
    	/// </summary>
    	public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
    	/// <summary>
    	/// Field 3; a negative value goes through a ulong cast when written and an int truncation
    	/// when read, so it round-trips unchanged as a ten-byte varint.
    	/// </summary>
    	public int RewardSetId { get; set; }
    	/// <summary>
    	/// Field 4, stored and encoded the same way as field 3.
    	/// </summary>
    	public int ComponentId { get; set; }
    	/// <summary>
    	/// Field 5, repeated ints; each value is a separate varint entry under key 40, not one
    	/// packed block.
    	/// </summary>
    	public List<int> CollectedSteps { get; set; }

    	/// <summary>
    	/// Decodes into this same object, so existing list contents stay and the new values are
    	/// appended.
    	/// </summary>
    	public IProtoBuf ToObject(byte[] buffer)
    	{
    		return Deserialize(buffer, this);
    	}

    	public static ResponseDailyActivitiesInfoNetwork Deserialize(Stream stream)
    	{
    		var instance = new ResponseDailyActivitiesInfoNetwork();
    		Deserialize(stream, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Reads a varint byte count first, then exactly that many body bytes.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork DeserializeLengthDelimited(Stream stream)
    	{
    		var instance = new ResponseDailyActivitiesInfoNetwork();
    		DeserializeLengthDelimited(stream, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Uses the length given by the caller instead of reading a prefix.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork DeserializeLength(Stream stream, int length)
    	{
    		var instance = new ResponseDailyActivitiesInfoNetwork();
    		DeserializeLength(stream, length, instance);
    		return instance;
    	}

    	public static ResponseDailyActivitiesInfoNetwork Deserialize(byte[] buffer)
    	{
    		var instance = new ResponseDailyActivitiesInfoNetwork();
    		using(var ms = new MemoryStream(buffer))
    			Deserialize(ms, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Reuses the caller's instance, so repeated fields gain items on top of any already there.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork Deserialize(byte[] buffer, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		using(var ms = new MemoryStream(buffer))
    			Deserialize(ms, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Has no length bound: it consumes everything up to the end of the stream as this one
    	/// message.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork Deserialize(Stream stream, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.CollectedSteps == null)
    			instance.CollectedSteps = new List<int>();
    		while(true)
    		{
    			int keyByte = stream.ReadByte();
    			// End of stream here is the normal finish, not an error.
    			if (keyByte == -1)
    				break;
    			
    			switch (keyByte)
    			{
    				case 10:
    					// A second status entry is merged into the first status object rather than
    					// replacing it.
    					if(instance.StatusCode == null)
    						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
    					else
    						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
    					continue;
    				case 18:
    					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
    					continue;
    				case 24:
    					// Later occurrences overwrite earlier ones; the same holds for ComponentId
    					// below.
    					instance.RewardSetId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 32:
    					instance.ComponentId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 40:
    					// Only the unpacked form, key 40 followed by one varint, is matched here;
    					// each occurrence appends one step, so duplicates are kept.
    					instance.CollectedSteps.Add((int)ProtocolParser.ReadUInt64(stream));
    					continue;
    					
    				default:
    					// Unrecognised keys are parsed in full, which may take more than one byte,
    					// and their payload is skipped by wire type.
    					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
    					uint field = key.Field;
    					// A zero field number cannot appear in valid data and signals the reader
    					// is out of step.
    					if (field == 0)
    						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
    					
    					ProtocolParser.SkipKey(stream, key);
    					continue;
    			}
    			
    		}
    		
    		return instance;
    	}

    	/// <summary>
    	/// Bounded reader: the body ends at the Position where reading started plus the prefixed
    	/// length, so the stream must be seekable enough to report Position.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.CollectedSteps == null)
    			instance.CollectedSteps = new List<int>();
    		long length = ProtocolParser.ReadUInt32(stream);
    		// Example: a prefix of 12 read by Position 1 gives a limit of 13, so the body is bytes
    		// 1 through 12.
    		long limit = stream.Position + length;
    		while(true)
    		{
    			// Stopping exactly on the limit is success; going beyond it means a value crossed
    			// the declared end and the read fails.
    			if(stream.Position >= limit)
    				if(stream.Position == limit)
    					break;
    				else
    					throw new ProtocolBufferException("Read past max limit");
    			int keyByte = stream.ReadByte();
    			// Hitting the end of the stream before the limit means the data was cut short.
    			if (keyByte == -1)
    				throw new EndOfStreamException();
    			
    			switch (keyByte)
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
    					instance.RewardSetId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 32:
    					instance.ComponentId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 40:
    					instance.CollectedSteps.Add((int)ProtocolParser.ReadUInt64(stream));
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

    	/// <summary>
    	/// Same loop as the length-delimited reader, but the caller has already consumed or knows
    	/// the length.
    	/// </summary>
    	public static ResponseDailyActivitiesInfoNetwork DeserializeLength(Stream stream, int length, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.CollectedSteps == null)
    			instance.CollectedSteps = new List<int>();
    		// The limit is relative to the current Position, so the stream must already sit at the
    		// start of the body.
    		long limit = stream.Position + length;
    		while(true)
    		{
    			if(stream.Position >= limit)
    				if(stream.Position == limit)
    					break;
    				else
    					throw new ProtocolBufferException("Read past max limit");
    			int keyByte = stream.ReadByte();
    			if (keyByte == -1)
    				throw new EndOfStreamException();
    			
    			switch (keyByte)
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
    					instance.RewardSetId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 32:
    					instance.ComponentId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 40:
    					instance.CollectedSteps.Add((int)ProtocolParser.ReadUInt64(stream));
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

    	/// <summary>
    	/// Encodes this object with no length prefix.
    	/// </summary>
    	public byte[] ToBytes()
    	{
    		return SerializeToBytes(this);
    	}

    	/// <summary>
    	/// Writes fields in ascending number; nested messages go through a pooled scratch stream so
    	/// that their byte length can be written before their content.
    	/// </summary>
    	public static void Serialize(Stream stream, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		// Taken from the shared pool and returned at the end; it is reused for each nested
    		// message.
    		MemoryStream ms = ProtocolParser.Stack.Pop();
    		
    		if(instance.StatusCode != null)
    		{
    			stream.WriteByte(10);
    			// Truncating to zero before every nested message keeps bytes from the previous one
    			// out, and only Length bytes of GetBuffer are copied, since the buffer can be
    			// larger.
    			ms.SetLength(0);
    			DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
    			uint StatusCodeLength = (uint)ms.Length;
    			ProtocolParser.WriteUInt32(stream, StatusCodeLength);
    			stream.Write(ms.GetBuffer(), 0, (int)StatusCodeLength);
    		}
    		if(instance.EntityUpdates != null)
    		{
    			foreach(var elem in instance.EntityUpdates)
    			{
    				stream.WriteByte(18);
    				ms.SetLength(0);
    				DataEntityUpdateNetwork.Serialize(ms, elem);
    				uint EntityUpdatesLength = (uint)ms.Length;
    				ProtocolParser.WriteUInt32(stream, EntityUpdatesLength);
    				stream.Write(ms.GetBuffer(), 0, (int)EntityUpdatesLength);
    				
    			}
    		}
    		
    		// Both ints are always written, even when zero: RewardSetId 0 becomes the two bytes
    		// 24, 0.
    		stream.WriteByte(24);
    		ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardSetId);
    		stream.WriteByte(32);
    		ProtocolParser.WriteUInt64(stream, (ulong)instance.ComponentId);
    		if(instance.CollectedSteps != null)
    		{
    			foreach(var elem in instance.CollectedSteps)
    			{
    				// Example: CollectedSteps [3, 7] is written as 40, 3, 40, 7.
    				stream.WriteByte(40);
    				ProtocolParser.WriteUInt64(stream, (ulong)elem);
    				
    			}
    		}
    		
    		ProtocolParser.Stack.Push(ms);
    	}

    	/// <summary>
    	/// Encodes into a new MemoryStream and returns an array of exactly the bytes written.
    	/// </summary>
    	public static byte[] SerializeToBytes(ResponseDailyActivitiesInfoNetwork instance)
    	{
    		using(var ms = new MemoryStream())
    		{
    			Serialize(ms, instance);
    			return ms.ToArray();
    		}
    	}

    	/// <summary>
    	/// The body is built first so that its length is known and can be written as a varint
    	/// prefix, the layout DeserializeLengthDelimited expects.
    	/// </summary>
    	public static void SerializeLengthDelimited(Stream stream, ResponseDailyActivitiesInfoNetwork instance)
    	{
    		var data = SerializeToBytes(instance);
    		ProtocolParser.WriteUInt32(stream, (uint)data.Length);
    		stream.Write(data, 0, data.Length);
    	}
    }

}

#pragma warning restore 1591, 0612, 3021
