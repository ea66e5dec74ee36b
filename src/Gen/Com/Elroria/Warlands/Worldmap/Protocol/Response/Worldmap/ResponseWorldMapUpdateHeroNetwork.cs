/*
 * Converts a message holding a status code, a list of entity updates and a hero between Protocol
 * Buffers bytes and objects. Each read path sends tag bytes 10, 18 and 26 to fields 1, 2 and 3. It
 * skips any other key whose field is not zero. The three read paths differ only in how they decide
 * where the message ends: at the end of the stream, after a varint length prefix, or after a
 * length the caller passes in. Serialize writes each non-null field as a length-delimited record.
 * It borrows a scratch MemoryStream from ProtocolParser.Stack and returns it when it finishes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
	[global::System.SerializableAttribute()]
	public class ResponseWorldMapUpdateHeroNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseWorldMapUpdateHeroNetwork()
		{
		}
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Every Deserialize overload sets this to an empty list if it is null, so it is non-null
		/// after any parse. Each field-2 record found is appended in wire order.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork Hero { get; set; }
		
		/// <summary>
		/// Parses into this same object rather than a fresh one. StatusCode and Hero that are
		/// already set are merged into, and decoded entity updates are added after the ones already
		/// in the list.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static ResponseWorldMapUpdateHeroNetwork Deserialize(System.IO.Stream stream)
		{
			var instance = new ResponseWorldMapUpdateHeroNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateHeroNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new ResponseWorldMapUpdateHeroNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateHeroNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new ResponseWorldMapUpdateHeroNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateHeroNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseWorldMapUpdateHeroNetwork();
			// The MemoryStream ends where the buffer ends, so the stream-based parse stops exactly
			// at the last byte of the array.
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseWorldMapUpdateHeroNetwork Deserialize(byte[] buffer, ResponseWorldMapUpdateHeroNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// With no length limit, this overload reads keys until ReadByte returns -1, so it consumes
		/// everything left in the stream. Use a length-bounded overload when more data follows the
		/// message.
		/// </summary>
		public static ResponseWorldMapUpdateHeroNetwork Deserialize(Stream stream, ResponseWorldMapUpdateHeroNetwork instance)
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
					// In the wire format a key is (field << 3) | wireType. Wire type 2 is
					// length-delimited, so 10 = 1<<3|2, 18 = 2<<3|2 and 26 = 3<<3|2. A repeated
					// field 1 merges into the existing StatusCode instead of replacing it.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// A new entry is decoded and appended for every field-2 record, so
						// repeated keys build up the list rather than overwrite it.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Hero == null)
							instance.Hero = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
						continue;
					default:
						// ReadKey decodes the whole key starting from the byte already read.
						// Multi-byte keys for higher field numbers also land here. A field number
						// of 0 is never valid, so it signals a corrupt stream. SkipKey discards
						// the value of any unknown field so parsing can go on.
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
		
		public static ResponseWorldMapUpdateHeroNetwork DeserializeLengthDelimited(Stream stream, ResponseWorldMapUpdateHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint prefix gives the body size, and limit is an absolute stream position.
			// This needs a stream whose Position can be read.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Landing exactly on limit ends the message. Landing past it means a nested value
				// crossed the boundary, which counts as an error.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of data before limit means the message was cut short. In the
				// unbounded overload, -1 is instead the normal end.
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
						if(instance.Hero == null)
							instance.Hero = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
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
		
		public static ResponseWorldMapUpdateHeroNetwork DeserializeLength(Stream stream, int length, ResponseWorldMapUpdateHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the body length, so no prefix is read. A length of 0 returns at
			// once with only the empty EntityUpdates list set.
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
						if(instance.Hero == null)
							instance.Hero = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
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

		public static void Serialize(Stream stream, ResponseWorldMapUpdateHeroNetwork instance)
		{
			// Scratch stream borrowed from the shared pool and pushed back at the end. It is
			// cleared with SetLength(0) before each field so earlier bytes do not leak into the
			// next record.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{	
				stream.WriteByte(10);
				msField.SetLength(0);
				// The nested message is written to scratch first because its byte length has to
				// come before it on the wire. For example, a 5-byte StatusCode is written as 10, 5
				// and then the 5 bytes.
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// GetBuffer can return an array larger than the data, so only sizeStatusCode bytes
				// are copied.
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				// One tag/length/body record is written per element, in list order. A null or
				// empty list writes nothing.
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
			if(instance.Hero != null)
			{	
				stream.WriteByte(26);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapHeroNetwork.Serialize(msField, instance.Hero);
				uint sizeHero = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, sizeHero);
				stream.Write(msField.GetBuffer(), 0, (int)sizeHero);
			}
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseWorldMapUpdateHeroNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, not the spare capacity.
				return ms.ToArray();
			}
		}
			
		public static void SerializeLengthDelimited(Stream stream, ResponseWorldMapUpdateHeroNetwork instance)
		{
			// The whole message is serialized first so its length is known. A 300-byte body gets
			// the varint prefix 0xAC 0x02 before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
