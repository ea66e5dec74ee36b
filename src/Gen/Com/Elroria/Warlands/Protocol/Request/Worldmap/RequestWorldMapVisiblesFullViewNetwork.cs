/*
 * Converts a full-view world-map request between an object and the protocol buffer wire format. It
 * carries two repeated integer fields, object ids as field 1 and object types as field 2, plus a
 * single map id as field 3, all encoded as varints. Every Deserialize overload ends in one of
 * three readers, which stop at the end of the stream, after a varint length prefix, or after a
 * length the caller gives. Each reader creates any missing list and appends to the ones that
 * exist. Serialize writes the lists unpacked, one key per element, and then the map id.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap{
	[Serializable]
	public class RequestWorldMapVisiblesFullViewNetwork : IProtoBuf 
	{

		public RequestWorldMapVisiblesFullViewNetwork()
		{
		}

		/// <summary>
		/// Repeated field 1. It is non-null after any read, and its order is the order in which
		/// values occur in the stream.
		/// </summary>
		public List<int> WorldMapObjectIds{ get; set; }

		public List<int> WorldMapObjectTypes{ get; set; }

		public int WorldMapId{ get; set; }

		/// <summary>
		/// Reads into this instance, so the new ids and types are added after the entries already
		/// in its lists.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return RequestWorldMapVisiblesFullViewNetwork.Deserialize(buffer,this);
		}
		
		public static RequestWorldMapVisiblesFullViewNetwork Deserialize(Stream stream)
		{
			RequestWorldMapVisiblesFullViewNetwork instance = new RequestWorldMapVisiblesFullViewNetwork();
			RequestWorldMapVisiblesFullViewNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static RequestWorldMapVisiblesFullViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestWorldMapVisiblesFullViewNetwork instance = new RequestWorldMapVisiblesFullViewNetwork();
			RequestWorldMapVisiblesFullViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static RequestWorldMapVisiblesFullViewNetwork DeserializeLength(Stream stream, int length)
		{
			RequestWorldMapVisiblesFullViewNetwork instance = new RequestWorldMapVisiblesFullViewNetwork();
			RequestWorldMapVisiblesFullViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RequestWorldMapVisiblesFullViewNetwork Deserialize(byte[] buffer)
		{
			RequestWorldMapVisiblesFullViewNetwork instance = new RequestWorldMapVisiblesFullViewNetwork();
			using (var ms = new MemoryStream(buffer))
				RequestWorldMapVisiblesFullViewNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestWorldMapVisiblesFullViewNetwork Deserialize(byte[] buffer, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				RequestWorldMapVisiblesFullViewNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static RequestWorldMapVisiblesFullViewNetwork Deserialize(Stream stream, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			// Both lists are created only when missing, so reusing an instance accumulates values
			// across reads.
			if(instance.WorldMapObjectIds == null)
				instance.WorldMapObjectIds = new List<int>();
			if(instance.WorldMapObjectTypes == null)
				instance.WorldMapObjectTypes = new List<int>();
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 0x08 is field 1 as a varint, and each occurrence adds one element. Only this
					// unpacked form fills the list: the same field sent with wire type 2 (key
					// 0x0a) goes to the default branch and is skipped.
					case 0x08:
instance.WorldMapObjectIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0x10:
instance.WorldMapObjectTypes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Field 3 is a single value, so a later occurrence overwrites it.
					case 0x18:
						instance.WorldMapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// The byte is parsed as a full varint key, and field 0 is rejected as
					// corruption. Any other unknown field is skipped according to its wire type.
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static RequestWorldMapVisiblesFullViewNetwork DeserializeLengthDelimited(Stream stream, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			if(instance.WorldMapObjectIds == null)
				instance.WorldMapObjectIds = new List<int>();
			if(instance.WorldMapObjectTypes == null)
				instance.WorldMapObjectTypes = new List<int>();
			// Turns the prefix into an absolute end offset that marks where the body stops.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int i = stream.ReadByte();
				if (i == -1)
					throw new EndOfStreamException();
				switch (i)
				{
					case 0x08:
instance.WorldMapObjectIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0x10:
instance.WorldMapObjectTypes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0x18:
						instance.WorldMapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// Ending past the offset means a value crossed the boundary.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static RequestWorldMapVisiblesFullViewNetwork DeserializeLength(Stream stream, int length, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			if(instance.WorldMapObjectIds == null)
				instance.WorldMapObjectIds = new List<int>();
			if(instance.WorldMapObjectTypes == null)
				instance.WorldMapObjectTypes = new List<int>();
			// The caller gives the body length, so no prefix is read from the stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int i = stream.ReadByte();
				if (i == -1)
					throw new EndOfStreamException();
				switch (i)
				{
					case 0x08:
instance.WorldMapObjectIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0x10:
instance.WorldMapObjectTypes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0x18:
						instance.WorldMapId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)i, stream);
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
			return RequestWorldMapVisiblesFullViewNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Example: with ids 7 and 9, no types and map id 3, the output is 08 07 08 09 18 03, six
		/// bytes with no end marker.
		/// </summary>
		public static void Serialize(Stream stream, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			MemoryStream msTag = ProtocolParser.Stack.Pop();

			// A null list and an empty list both write nothing. A reader then produces an empty
			// list rather than null.
			if(instance.WorldMapObjectIds != null)
			{
				foreach(int worldMapObjectIdsItem in instance.WorldMapObjectIds)
				{
					stream.WriteByte(0x08);
					ProtocolParser.WriteUInt64(stream, (ulong)worldMapObjectIdsItem);
				}
			}
			if(instance.WorldMapObjectTypes != null)
			{
				foreach(int worldMapObjectTypesItem in instance.WorldMapObjectTypes)
				{
					stream.WriteByte(0x10);
					// A negative type is widened to ulong and takes ten bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)worldMapObjectTypesItem);
				}
			}
			// The map id is always written, even when it is 0, after both lists.
			stream.WriteByte(0x18);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.WorldMapId);
			ProtocolParser.Stack.Push(msTag);
		}


		
		public static byte[] SerializeToBytes(RequestWorldMapVisiblesFullViewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestWorldMapVisiblesFullViewNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is built first so that its length can be written as a varint before it.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, RequestWorldMapVisiblesFullViewNetwork instance)
		{
			byte[] buffer = RequestWorldMapVisiblesFullViewNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
