/*
 * Converts a hero information response to and from the protocol buffers wire format. The message
 * holds an optional status message plus three repeated nested messages: entity updates, heroes and
 * equipment outfits. The three readers share one field loop and differ only in where they stop: at
 * end of stream, at a varint length prefix, or at a length passed in. The other Deserialize
 * overloads create an instance or wrap a byte array and forward to these readers. Serialize writes
 * fields 1 to 4 in number order, each nested message length-prefixed, using a scratch stream taken
 * from ProtocolParser.Stack and pushed back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
	[global::System.Serializable]
	public class ResponseHeroesInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseHeroesInfoNetwork()
		{
		}
		#region Public Properties

		/// <summary>
		/// Field 1 is left out of the output when null. When it is read again it is merged into the
		/// existing object rather than replaced.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2 is written as one length-prefixed entry per element.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3. Like the other lists, the readers create it when it is null and only append to
		/// it, never clearing it.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork> Heroes { get; set; }
		/// <summary>
		/// Field 4, written as one length-prefixed entry per outfit.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork> Outfits { get; set; }
		#endregion

		/// <summary>
		/// Deserializes into this object rather than a new one, so any heroes, outfits or entity
		/// updates it already holds stay, and the decoded ones are added after them.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		#region Standard static Serializer methods

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseHeroesInfoNetwork instance = new ResponseHeroesInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseHeroesInfoNetwork instance = new ResponseHeroesInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseHeroesInfoNetwork instance = new ResponseHeroesInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		/// <summary>
		/// Wraps the array in a MemoryStream and reads it to its end with the unbounded reader.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork Deserialize(byte[] buffer)
		{
			ResponseHeroesInfoNetwork instance = new ResponseHeroesInfoNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork Deserialize(byte[] buffer, ResponseHeroesInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads until ReadByte returns -1, so it suits a stream holding exactly this message; a
		/// second message after it would be parsed as more fields.
		/// </summary>
		public static ResponseHeroesInfoNetwork Deserialize(global::System.IO.Stream stream, ResponseHeroesInfoNetwork instance)
		{
			// All three lists are ensured before reading so the switch below can add to them
			// without null checks.
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if (instance.Heroes == null)
				instance.Heroes = new List<global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork>();
			if (instance.Outfits == null)
				instance.Outfits = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
						
				switch (keyByte)
				{
					// Key bytes are (field << 3) | wire type, so 10, 18, 26 and 34 are fields 1
					// through 4, all with wire type 2 (length-delimited).
					case 10:
						{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 26 is (3 << 3) | 2. Each occurrence decodes its own length prefix and adds
					// one hero.
					case 26:
						instance.Heroes.Add(global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Outfits.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				// Keys not matched above are read in full and their values skipped. This covers
				// these field numbers sent with another wire type and fields numbered above 15,
				// whose keys need more than one byte.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
				
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseHeroesInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if (instance.Heroes == null)
				instance.Heroes = new List<global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork>();
			if (instance.Outfits == null)
				instance.Outfits = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork>();
			// The varint prefix gives the body size, and adding the current position turns it into
			// an end offset. A prefix of 120 read at offset 10 leaves the stream at 11, so reading
			// stops at 131.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Data ending before the limit means a truncated message, so this reader throws
				// where the unbounded one would simply stop.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
						
				switch (keyByte)
				{
					case 10:
					{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Heroes.Add(global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Outfits.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			// Catches a nested read that ran past the declared end, which the loop test alone
			// would let through.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero.ResponseHeroesInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseHeroesInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if (instance.Heroes == null)
				instance.Heroes = new List<global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork>();
			if (instance.Outfits == null)
				instance.Outfits = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork>();
			// Same as the prefixed reader, but the caller gives the byte count. With a length of 0
			// nothing is read and the instance is returned with its lists ensured.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Heroes.Add(global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Outfits.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			// A negative length leaves limit behind Position, so the loop never runs and this
			// check throws.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, ResponseHeroesInfoNetwork instance)
		{
			// One pooled scratch stream serves every nested message in turn: each is cleared,
			// written, measured and copied out before the next.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// Only the first length bytes of GetBuffer are valid, because the backing array
				// can be larger than what was written.
				uint length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var entityUpdate in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdate);
					uint length = (uint)msField.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.Heroes != null)
			{
				// Heroes follow the same pattern but read msField.Length directly for both the
				// prefix and the copy count.
				foreach (var heroe in instance.Heroes)
				{
					stream.WriteByte(26);
					msField.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIHeroNetwork.Serialize(msField, heroe);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
					stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
				}
			}
			if (instance.Outfits != null)
			{
				// Outfits come last, as field 4, keeping number order on output even though the
				// readers accept fields in any order.
				foreach (global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork outfit in instance.Outfits)
				{
					stream.WriteByte(34);
					msField.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.Serialize(msField, outfit);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)msField.Length);
					stream.Write(msField.GetBuffer(), 0, (int)msField.Length);
				}
			}
			// Returns the scratch stream to the pool so later calls can reuse it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseHeroesInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseHeroesInfoNetwork instance)
		{
			// Builds the whole body first, because its size has to be written as the prefix before
			// the bytes themselves.
			byte[] data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}

}
