/*
 * Converts a new-hero response message to and from the protocol buffer wire format. The message
 * holds an optional status code (field 1), repeated entity updates (field 2), an optional hero
 * (field 3) and repeated outfit views (field 4), each carried as a length-delimited nested
 * message. The static Deserialize overloads create or take an instance and pass it to one of three
 * read loops, which differ only in where the message ends: at end of stream, at a length prefix
 * read from the stream, or at a length the caller gives. Serialize writes the present fields in
 * field order through a pooled scratch stream, and the byte-array and length-delimited writers
 * wrap it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Equipment;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
    /// <summary>
    /// Fields left null are omitted on write. After any read both lists are non-null, even if the
    /// message held none of their entries.
    /// </summary>
    [System.Serializable]
	public class ResponseNewHeroInfoNetwork : IProtoBuf
	{

		public DataStatusCodeNetwork StatusCode { get; set; }
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public DataIHeroNetwork NewHero { get; set; }
		public List<DataIEquipmentOutfitViewNetwork> Outfits { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			// Merges into this object rather than replacing it. A status code or hero already set
			// is updated in place, and decoded entity updates and outfits are appended to the
			// existing lists, so calling it twice on one object doubles the list entries.
			return Deserialize(buffer, this);
		}

		public static ResponseNewHeroInfoNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseNewHeroInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseNewHeroInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseNewHeroInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseNewHeroInfoNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseNewHeroInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseNewHeroInfoNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseNewHeroInfoNetwork();
			// The whole buffer is treated as one message, and reading stops at its end.
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseNewHeroInfoNetwork Deserialize(byte[] buffer, ResponseNewHeroInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		public static ResponseNewHeroInfoNetwork Deserialize(Stream stream, ResponseNewHeroInfoNetwork instance)
		{
			// Both lists are created before reading so the repeated-field cases can append without
			// a null check.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Outfits == null)
				instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			while (true)
			{
				// Each tag matched here is one byte, (field << 3) | wire type; for example 26 is
				// (3 << 3) | 2, field 3 with wire type 2, length-delimited. In this overload, end
				// of stream is the normal end of the message.
				int n = stream.ReadByte();
				if(n == -1)
					break;
				switch (n)
				{
					default:
					{
						// Any other tag, including multi-byte tags and known fields sent with
						// another wire type, is decoded as a full key and its value is skipped, so
						// fields this class does not know are ignored. Field 0 cannot occur in
						// valid data and aborts the read.
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					case 10:
						// A repeated occurrence of a singular message field is merged into the
						// value already read instead of replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Each occurrence of tag 18 adds one element, and wire order is kept.
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewHero == null)
							instance.NewHero = DataIHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataIHeroNetwork.DeserializeLengthDelimited(stream, instance.NewHero);
						continue;
					case 34:
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
			}


			return instance;
		}

		public static ResponseNewHeroInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseNewHeroInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Outfits == null)
				instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			// The length prefix bounds this message inside a larger stream, so the stream must
			// report Position. For example, prefix 20 read at position 5 gives limit 25. The loop
			// ends when a field finishes exactly at 25, and a nested field that runs on to 27
			// throws instead of reading into the next message.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new ProtocolBufferException("Read past max limit");
				}
				int n = stream.ReadByte();
				// Running out of data before the limit means a truncated message, unlike the
				// unbounded overload where end of stream is normal.
				if(n == -1)
					throw new EndOfStreamException();
				switch (n)
				{
					default:
					{
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewHero == null)
							instance.NewHero = DataIHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataIHeroNetwork.DeserializeLengthDelimited(stream, instance.NewHero);
						continue;
					case 34:
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
			}


			return instance;
		}

		public static ResponseNewHeroInfoNetwork DeserializeLength(Stream stream, int length, ResponseNewHeroInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Outfits == null)
				instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
			// Same bounded loop as the length-prefixed read, but the caller supplies the length,
			// so nothing is read before the first tag.
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new ProtocolBufferException("Read past max limit");
				}
				int n = stream.ReadByte();
				if(n == -1)
					throw new EndOfStreamException();
				switch (n)
				{
					default:
					{
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.NewHero == null)
							instance.NewHero = DataIHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataIHeroNetwork.DeserializeLengthDelimited(stream, instance.NewHero);
						continue;
					case 34:
						instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}
			}


			return instance;
		}
	
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, ResponseNewHeroInfoNetwork instance)
		{
		 	// The scratch stream is borrowed from a shared pool and returned at the end. Each
		 	// nested message is written into it first because its byte length must precede its
		 	// bytes on the wire.
		 	var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clearing it before each field keeps the previous field's bytes out of this one.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				var data = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, data);
				// GetBuffer returns the whole underlying array, which can be longer than the data,
				// so only the first data bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)data);
			}
			// A null list and an empty list both write nothing; each element gets its own tag and
			// length prefix.
			if(instance.EntityUpdates != null)
				foreach(var element in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, element);
					var data = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, data);
					stream.Write(msField.GetBuffer(), 0, (int)data);
				}
			if (instance.NewHero != null)
			{
				stream.WriteByte(26);
				msField.SetLength(0);
				DataIHeroNetwork.Serialize(msField, instance.NewHero);
				var data = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, data);
				stream.Write(msField.GetBuffer(), 0, (int)data);
			}
			if(instance.Outfits != null)
				foreach(var element in instance.Outfits)
				{
					stream.WriteByte(34);
					msField.SetLength(0);
					DataIEquipmentOutfitViewNetwork.Serialize(msField, element);
					var data = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, data);
					stream.Write(msField.GetBuffer(), 0, (int)data);
				}
		    // Returning the scratch stream lets the next Serialize call reuse it.
		    ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseNewHeroInfoNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray copies only the bytes written, not the stream's spare capacity.
				return stream.ToArray();
			}
		}




		public static void SerializeLengthDelimited(Stream stream, ResponseNewHeroInfoNetwork instance)
		{
			// The message is fully serialized first so its total length is known before the prefix
			// is written.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
