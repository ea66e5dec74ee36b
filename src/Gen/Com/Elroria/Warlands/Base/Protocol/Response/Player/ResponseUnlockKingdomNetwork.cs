/*
 * Reads and writes one protobuf message describing a kingdom unlock result: a status, entity
 * updates, a full area view, a faction id, a player name and a map id. The three Deserialize loops
 * share one key dispatch and differ only in how the end is found: end of stream, a varint length
 * prefix or a caller-given length. Nested messages are merged into existing objects, list entries
 * are appended, and scalars and the name are overwritten by the last occurrence. Serialize emits
 * fields 1 to 6 in order, leaving out null messages and a null name but always writing both ints.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
	[global::System.Serializable]
	public class ResponseUnlockKingdomNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseUnlockKingdomNetwork()
		{
		}
			
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork Area { get; set; }

		public int FactionId { get; set; }

		public string PlayerName { get; set; }

		public int MapId { get; set; }

		/// <summary>
		/// Merges the buffer into this instance and returns it, so calling it twice on one object
		/// doubles the update list.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseUnlockKingdomNetwork Deserialize(Stream stream)
		{
			ResponseUnlockKingdomNetwork instance = new ResponseUnlockKingdomNetwork();
			Deserialize(stream, instance);
			return instance;
		}
			
		public static ResponseUnlockKingdomNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseUnlockKingdomNetwork instance = new ResponseUnlockKingdomNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseUnlockKingdomNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseUnlockKingdomNetwork instance = new ResponseUnlockKingdomNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseUnlockKingdomNetwork Deserialize(byte[] buffer)
		{
			ResponseUnlockKingdomNetwork instance = new ResponseUnlockKingdomNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseUnlockKingdomNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponseUnlockKingdomNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
			
		/// <summary>
		/// With no length to check, a truncated nested field is left for the nested reader to
		/// detect; this loop itself ends on -1.
		/// </summary>
		public static ResponseUnlockKingdomNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponseUnlockKingdomNetwork instance)
		{
			// The list is created before any key is read, so a message without field 2 still
			// leaves a non-null, empty list.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				
			    int keyByte = stream.ReadByte();
			    if (keyByte == -1)
			        break;
			    switch (keyByte)
			    {
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				// Key byte 26 is (3 << 3) | 2, the length-delimited area view; like the status, a
				// second occurrence is merged into the existing area object.
				case 26:{
						
					if(instance.Area == null)
						instance.Area = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream, instance.Area);
					continue;
 }
				// Key byte 32 is field 4 with varint wire type (4 << 3 | 0); the value is cut to
				// its low 32 bits.
				case 32:
					instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				// Key byte 42 is field 5, length-delimited; ReadString reads the varint byte count
				// and then that many bytes as text.
				case 42:
					instance.PlayerName = ProtocolParser.ReadString(stream);
					continue;
				// Key byte 48 is field 6, a varint read the same way as the faction id.
				case 48:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				// Keys that are not one of the six single-byte forms, including known fields sent
				// with another wire type, fall here and are skipped unless the field number is 0.
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
                }
            	
			}
			return instance;
		}

		public static ResponseUnlockKingdomNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponseUnlockKingdomNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is absolute, so a nested area view or update that reads past it triggers
			// the overshoot check on the next pass.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
			    {
			        if (stream.Position == limit)
			            break;
					throw new ProtocolBufferException("Read past max limit");
			    }
				
			    int keyByte = stream.ReadByte();
			    // Inside a bounded message an early end of stream is an error, not a normal stop.
			    if (keyByte == -1)
					throw new EndOfStreamException();
			    switch (keyByte)
			    {
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 26:{
						
					if(instance.Area == null)
						instance.Area = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream, instance.Area);
					continue;
 }
				case 32:
					instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 42:
					instance.PlayerName = ProtocolParser.ReadString(stream);
					continue;
				case 48:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
                }
            	
			}
		return instance;
		}

		public static ResponseUnlockKingdomNetwork DeserializeLength(Stream stream, int length, ResponseUnlockKingdomNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Here the limit comes from the caller's length instead of a prefix in the stream.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
			    {
			        if (stream.Position == limit)
			            break;
					throw new ProtocolBufferException("Read past max limit");
			    }
				
			    int keyByte = stream.ReadByte();
			    if (keyByte == -1)
					throw new EndOfStreamException();
			    switch (keyByte)
			    {
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 26:{
						
					if(instance.Area == null)
						instance.Area = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream, instance.Area);
					continue;
 }
				case 32:
					instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 42:
					instance.PlayerName = ProtocolParser.ReadString(stream);
					continue;
				case 48:
					instance.MapId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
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
			
		/// <summary>
		/// A single scratch stream popped from the pool is reused for the status, each update and
		/// the area view, cleared before each one.
		/// </summary>
		public static void Serialize(Stream stream, ResponseUnlockKingdomNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
					
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint lengthRequest = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, (uint)lengthRequest);
				stream.Write(ms.GetBuffer(), 0, (int)lengthRequest);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entryRequest in instance.EntityUpdates)
				{
				    stream.WriteByte(18);
				    ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entryRequest);
					uint lengthRequest = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, (uint)lengthRequest);
					stream.Write(ms.GetBuffer(), 0, (int)lengthRequest);
				}
			}
			// A null area writes nothing, so a reader sees Area stay null, or unchanged when
			// merging into an existing instance.
			if(instance.Area != null)
			{
				stream.WriteByte(26);
					
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area.DataIAreaFullDataViewNetwork.Serialize(ms, instance.Area);
				uint lengthRequest = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, (uint)lengthRequest);
				stream.Write(ms.GetBuffer(), 0, (int)lengthRequest);
			}
				// The faction id has no presence check and is always written; 0 costs two bytes,
				// key 32 and value 0.
				stream.WriteByte(32);
					
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
			// The name is written as key 42, a varint byte count and its UTF-8 bytes, so "abc"
			// becomes 42, 3 and three bytes; an empty string still writes a zero length, while
			// null writes nothing.
			if(instance.PlayerName != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PlayerName));
			}
				// The map id is always written last, after the optional name.
				stream.WriteByte(48);
					
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);

				ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponseUnlockKingdomNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The body goes through SerializeToBytes so its exact length can be written as the varint
		/// prefix before it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player.ResponseUnlockKingdomNetwork instance)
		{
			byte[] protoBytes = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
	
}
