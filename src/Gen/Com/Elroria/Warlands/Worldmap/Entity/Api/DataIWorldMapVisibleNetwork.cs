/*
 * Converts a record describing something visible on the world map to and from protobuf wire bytes.
 * EntityId (field 1) and Version (field 5) are varints. Type, WorldMapObjectType and Position are
 * fields 2 to 4, each a length-prefixed nested message handled by its own type's Serialize and
 * DeserializeLengthDelimited. The readers cover three framings (end of stream, length prefix,
 * caller-given length) and share one per-key dispatch. Serialize builds each nested message in a
 * scratch stream borrowed from ProtocolParser.Stack, so its length can be written ahead of its
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api
{
	[System.Serializable]
	public class DataIWorldMapVisibleNetwork : IProtoBuf
	{

		public DataIWorldMapVisibleNetwork()
		{
		}
			
		/// <summary>
		/// Because this fills this object, nested messages already set here are merged into rather
		/// than replaced.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
			
		public int EntityId { get; set; }
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type { get; set; }
		public Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
		public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
		public int Version { get; set; }
			
		#region Network read
		public static DataIWorldMapVisibleNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance = new Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DataIWorldMapVisibleNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance = new Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DataIWorldMapVisibleNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance = new Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance = new Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// On a fresh instance, Type, WorldMapObjectType and Position stay null when their key is
		/// missing, so callers must check them; EntityId and Version default to 0.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 18 is field 2 with wire type 2, a length-delimited nested message. When
					// Type already exists the bytes are merged into it. A message carrying field 2
					// twice, or a reused instance, therefore keeps the nested fields that the
					// later copy does not set.
					case 18:
						if (instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					// Keys 26 and 34 follow the same pattern for fields 3 and 4. The nested reader
					// consumes its own length prefix and body, leaving the stream at the next key.
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					// Key 40 is field 5 as a varint; the int cast keeps the low 32 bits of the
					// decoded value.
					case 40:
						instance.Version = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				// Keys other than these five single-byte ones are decoded in full and skipped by
				// wire type, so unknown fields do not stop parsing.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			// The limit is absolute and computed after the prefix is read. Nested reads inside the
			// loop advance Position by their own prefix and body. A nested message whose declared
			// length extends past this limit therefore leaves Position beyond it and fails the
			// check at the top.
			long length = ProtocolParser.ReadUInt32(stream);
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
				
				switch (keyByte)
				{
				
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 40:
						instance.Version = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			// The length comes from the caller, so no prefix is read; a length larger than the
			// remaining bytes ends in EndOfStreamException.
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
				
				switch (keyByte)
				{
					
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 40:
						instance.Version = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
				continue;
			}
			
			return instance;
		}
		#endregion
		
		
		
		#region Network write
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Fields go out in number order: 1, then 2 to 4 when not null, then 5. Null nested
		/// messages are omitted rather than written empty, so a reader sees them as absent.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			var tmpStream = ProtocolParser.Stack.Pop();
					
					//EntityId
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			
			//Type
			if (instance.Type != null)
			{
				stream.WriteByte(18);
				
				// The scratch stream is shared by all three nested writes, and one taken from the
				// stack may still hold earlier bytes, so it is emptied first. Without this, each
				// nested body would be preceded by whatever was written before it.
				tmpStream.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(tmpStream, instance.Type);
				
				// The body is copied to an array so its byte count can be written as the varint
				// prefix ahead of it; for example, a three-byte nested Type produces key 18,
				// prefix 3, then the three bytes.
				var arr1 = tmpStream.ToArray();
				ProtocolParser.WriteUInt32(stream, (uint)arr1.Length);
				stream.Write(arr1, 0, arr1.Length);
			}
			if (instance.WorldMapObjectType != null)
			{
				stream.WriteByte(26);

				tmpStream.SetLength(0);
				Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(tmpStream, instance.WorldMapObjectType);

				var arr1 = tmpStream.ToArray();
				ProtocolParser.WriteUInt32(stream, (uint)arr1.Length);
				stream.Write(arr1, 0, arr1.Length);
			}
			if (instance.Position != null)
			{
				stream.WriteByte(34);

				tmpStream.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(tmpStream, instance.Position);

				var arr1 = tmpStream.ToArray();
				ProtocolParser.WriteUInt32(stream, (uint)arr1.Length);
				stream.Write(arr1, 0, arr1.Length);
			}
			
			//Version
			stream.WriteByte(40);
			// Version is written even when 0, as EntityId is, so on reading a 0 looks the same as
			// an absent field.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Version);
			// The scratch stream goes back on the shared stack only after the last nested write,
			// since all three nested fields use it.
			ProtocolParser.Stack.Push(tmpStream);
		}
		
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapVisibleNetwork instance)
		{
			// Builds the whole record as an array first, then writes its length, so an outer
			// reader's DeserializeLengthDelimited can stop at its end.
			var arr = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)arr.Length);
			stream.Write(arr, 0, arr.Length);
		}
		#endregion
	}

}
