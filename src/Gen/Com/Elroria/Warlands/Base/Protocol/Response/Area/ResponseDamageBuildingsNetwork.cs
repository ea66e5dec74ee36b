/*
 * Converts a daily-activities info response between C# objects and protocol buffer wire format.
 * The response carries a status code, entity updates, a reward set id, a component id and a list
 * of collected step numbers. The three reading loops differ only in where a message ends: at the
 * end of the stream, at a varint length read first, or at a length the caller passes in. The other
 * readers just create an instance or wrap a MemoryStream around a byte array. Serialize writes
 * every field, and the byte-array and length-prefixed writers build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    /// <summary>
    /// Each key byte matched below is (field number &lt;&lt; 3) | wire type: 10, 18 and 34 are
    /// fields 1, 2 and 4 holding length-delimited messages, and 24 is field 3 holding a varint.
    /// </summary>
    [global::System.Serializable]
    public class ResponseDamageBuildingsNetwork : IProtoBuf
    {
    	public ResponseDamageBuildingsNetwork()
    	{
    	}

    	/// <summary>
    	/// Field 1; stays null when absent from the input, and Serialize then writes nothing for
    	/// it.
    	/// </summary>
    	public DataStatusCodeNetwork StatusCode { get; set; }
    	/// <summary>
    	/// Field 2, repeated; every deserializer replaces a null list with an empty one before
    	/// reading, so it is not null after a read.
    	/// </summary>
    	public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
    	/// <summary>
    	/// Field 3, a varint; a negative value is cast to ulong on write and truncated back to int
    	/// on read, so -1 comes back as -1 but takes ten bytes on the wire.
    	/// </summary>
    	public int AreaId { get; set; }
    	/// <summary>
    	/// Field 4, repeated, one length-delimited entry per building.
    	/// </summary>
    	public List<DataIBuildingViewNetwork> Buildings { get; set; }

    	/// <summary>
    	/// Decodes into this object rather than a new one, so its lists keep their current items
    	/// and the decoded ones are appended.
    	/// </summary>
    	public IProtoBuf ToObject(byte[] buffer)
    	{
    		return Deserialize(buffer, this);
    	}

    	public static ResponseDamageBuildingsNetwork Deserialize(Stream stream)
    	{
    		var instance = new ResponseDamageBuildingsNetwork();
    		Deserialize(stream, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Expects a varint byte count in front of the message body.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork DeserializeLengthDelimited(Stream stream)
    	{
    		var instance = new ResponseDamageBuildingsNetwork();
    		DeserializeLengthDelimited(stream, instance);
    		return instance;
    	}

    	/// <summary>
    	/// The caller supplies the body length, so no prefix is read.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork DeserializeLength(Stream stream, int length)
    	{
    		var instance = new ResponseDamageBuildingsNetwork();
    		DeserializeLength(stream, length, instance);
    		return instance;
    	}

    	public static ResponseDamageBuildingsNetwork Deserialize(byte[] buffer)
    	{
    		var instance = new ResponseDamageBuildingsNetwork();
    		using(var ms = new MemoryStream(buffer))
    			Deserialize(ms, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Fills the given instance, so repeated fields are appended to any items it already holds.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork Deserialize(byte[] buffer, ResponseDamageBuildingsNetwork instance)
    	{
    		using(var ms = new MemoryStream(buffer))
    			Deserialize(ms, instance);
    		return instance;
    	}

    	/// <summary>
    	/// Reads until the stream itself runs out, so the message must take up the rest of the
    	/// stream; use a length-bounded reader when more data follows it.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork Deserialize(Stream stream, ResponseDamageBuildingsNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.Buildings == null)
    			instance.Buildings = new List<DataIBuildingViewNetwork>();
    		while(true)
    		{
    			// ReadByte gives -1 at end of stream, which is the normal way out of this
    			// unbounded loop.
    			int keyByte = stream.ReadByte();
    			if (keyByte == -1)
    				break;
    			
    			switch (keyByte)
    			{
    				case 10:
    					// If field 1 appears twice, the second copy is merged into the status
    					// object already read instead of replacing it.
    					if(instance.StatusCode == null)
    						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
    					else
    						DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
    					continue;
    				case 18:
    					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
    					continue;
    				case 24:
    					// If field 3 appears more than once, the last value wins.
    					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 34:
    					instance.Buildings.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
    					continue;
    					
    				default:
    					// Any other key, including multi-byte keys for field numbers above 15, is
    					// parsed in full and its value is skipped, so unknown fields do not stop
    					// the read.
    					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
    					uint field = key.Field;
    					// Field number 0 never occurs in valid input, so seeing it means the
    					// reader has lost its place in the stream.
    					if (field == 0)
    						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
    					
    					ProtocolParser.SkipKey(stream, key);
    					continue;
    			}
    			
    		}
    		
    		return instance;
    	}

    	/// <summary>
    	/// Reads a varint length and then stops exactly at that boundary; the stream must support
    	/// Position.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork DeserializeLengthDelimited(Stream stream, ResponseDamageBuildingsNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.Buildings == null)
    			instance.Buildings = new List<DataIBuildingViewNetwork>();
    		long length = ProtocolParser.ReadUInt32(stream);
    		// Example: at Position 4 with a length of 20 the limit is 24, and the loop ends once
    		// the 20 body bytes have been read.
    		long limit = stream.Position + length;
    		while(true)
    		{
    			// Landing beyond the limit means a field ran past the declared end; that throws
    			// instead of reading on into whatever follows.
    			if(stream.Position >= limit)
    				if(stream.Position == limit)
    					break;
    				else
    					throw new ProtocolBufferException("Read past max limit");
    			// Running out of bytes before the limit is an error here, unlike in the unbounded
    			// reader.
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
    					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 34:
    					instance.Buildings.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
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
    	/// Works like the length-delimited reader, but the caller already knows the body length.
    	/// </summary>
    	public static ResponseDamageBuildingsNetwork DeserializeLength(Stream stream, int length, ResponseDamageBuildingsNetwork instance)
    	{
    		if(instance.EntityUpdates == null)
    			instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
    		if(instance.Buildings == null)
    			instance.Buildings = new List<DataIBuildingViewNetwork>();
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
    					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
    					continue;
    				case 34:
    					instance.Buildings.Add(DataIBuildingViewNetwork.DeserializeLengthDelimited(stream));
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
    	/// Writes fields 1 to 4 in order with no leading length; each nested message is first
    	/// written to a scratch buffer so that its length can be written ahead of it.
    	/// </summary>
    	public static void Serialize(Stream stream, ResponseDamageBuildingsNetwork instance)
    	{
    		// Scratch stream borrowed from the shared pool and pushed back at the end; it is
    		// reused for every nested message.
    		MemoryStream ms = ProtocolParser.Stack.Pop();
    		
    		if(instance.StatusCode != null)
    		{
    			stream.WriteByte(10);
    			// Clearing it before each nested message drops the previous message's bytes, and
    			// GetBuffer can be longer than Length, so only the first Length bytes are copied.
    			ms.SetLength(0);
    			DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
    			uint StatusCodeLength = (uint)ms.Length;
    			// Example: a 5-byte status body is written as 10, then 5, then the five bytes.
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
    		
    		// AreaId is written even when it is zero, unlike the nullable fields.
    		stream.WriteByte(24);
    		ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
    		if(instance.Buildings != null)
    		{
    			foreach(var elem in instance.Buildings)
    			{
    				stream.WriteByte(34);
    				ms.SetLength(0);
    				DataIBuildingViewNetwork.Serialize(ms, elem);
    				uint BuildingsLength = (uint)ms.Length;
    				ProtocolParser.WriteUInt32(stream, BuildingsLength);
    				stream.Write(ms.GetBuffer(), 0, (int)BuildingsLength);
    				
    			}
    		}
    		
    		ProtocolParser.Stack.Push(ms);
    	}

    	/// <summary>
    	/// Encodes into a new MemoryStream and returns a right-sized copy of its contents.
    	/// </summary>
    	public static byte[] SerializeToBytes(ResponseDamageBuildingsNetwork instance)
    	{
    		using(var ms = new MemoryStream())
    		{
    			Serialize(ms, instance);
    			return ms.ToArray();
    		}
    	}

    	/// <summary>
    	/// Encodes to an array first so that its byte count can be written as a varint ahead of the
    	/// body, the layout DeserializeLengthDelimited reads.
    	/// </summary>
    	public static void SerializeLengthDelimited(Stream stream, ResponseDamageBuildingsNetwork instance)
    	{
    		var data = SerializeToBytes(instance);
    		ProtocolParser.WriteUInt32(stream, (uint)data.Length);
    		stream.Write(data, 0, data.Length);
    	}
    }

}

#pragma warning restore 1591, 0612, 3021
