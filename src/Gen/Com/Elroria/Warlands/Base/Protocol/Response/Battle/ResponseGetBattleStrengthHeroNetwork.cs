/*
 * Holds a battle-strength response for one hero, with attack, defense, loot and the hero id, and
 * moves it to and from protocol buffers bytes through the SilentOrbit parser. Reading always
 * begins by making sure EntityUpdates exists. It then loops over single key bytes, dispatching
 * fields 1 to 6 to properties and skipping unknown fields. The three stream readers stop at stream
 * end, at a prefixed length, or at a caller-given length. Writing emits the optional status, each
 * entity update, and then all four integers unconditionally. The byte-array helpers wrap the
 * stream methods in a MemoryStream.
 */
#pragma warning disable 1591
#pragma warning disable IDE1006

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle {

/// <summary>
/// Implements IProtoBuf; ToObject and ToBytes are its instance-level entry points.
/// </summary>
[global::System.Serializable]
	public class ResponseGetBattleStrengthHeroNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseGetBattleStrengthHeroNetwork() {
		}
		
	#region Properties
		/// <summary>
		/// Field 1, an optional nested status message; null means it was absent or never set.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated; may be null before deserialization, but every deserialize call leaves
		/// it non-null.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}

		/// <summary>
		/// Fields 3 to 6 are plain ints sent as varints. Serialize writes each of them even when it
		/// is zero, so a reader cannot tell zero from unset.
		/// </summary>
		public int BattleStrengthAttack {
			get;
			set;
		}

		public int BattleStrengthDefense {
			get;
			set;
		}

		public int Loot {
			get;
			set;
		}

		public int HeroId {
			get;
			set;
		}
	#endregion

		/// <summary>
		/// Fills this object in place. Keys 10 and 18 merge into and append to the current status
		/// and list rather than resetting them.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Consumes the stream to its end; any bytes after this message would be read as more
		/// fields.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint length prefix first, then exactly that many bytes.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// The caller provides the byte count; the stream holds no prefix for it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// A convenience form: the array is the complete message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Deserializes into an existing instance, which lets ToObject reuse the object.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads with no bound; only ReadByte returning -1 ends the loop, and that is treated as a
		/// normal finish.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Each case label is a complete one-byte key, (field << 3) | wire type. For
				// example, 48 is field 6 with wire type 0.
				int key = stream.ReadByte();
				switch (key)
				{
					case -1:
						return instance;
					case 10:
						// Merges repeated occurrences of field 1 into one status object.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Every key-18 record adds one element; nothing here de-duplicates
						// entries.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// ReadUInt64 decodes a varint of up to ten bytes; the int cast keeps its
						// low 32 bits.
						instance.BattleStrengthAttack = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// Unknown fields, and keys longer than one byte, go through ReadKey and are
					// skipped by wire type.
					default:
						var keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						var field = keyObj.Field;
						// Field number 0 is invalid, so a zero here means the data is corrupt or
						// misaligned.
						if (field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
						continue;
				}
			}
		}

		/// <summary>
		/// The prefixed form; it requires a stream with a readable Position.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint prefix is the byte count of the body, measured from just after the
			// prefix.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int key = stream.ReadByte();
				// Running out of data before the limit means the message is truncated.
				if(key == -1)
					throw new System.IO.EndOfStreamException();
				switch (key)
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
					case 24:
						instance.BattleStrengthAttack = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						var keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						var field = keyObj.Field;
						if (field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
						continue;
				}
			}
		
			// Catches a nested field that ended beyond the limit, which leaves Position greater
			// than the limit.
			if (stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// The loop and checks match the prefixed reader; only the way the limit is found differs.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// With length 0 the loop never runs and the instance comes back with only the empty
			// list ensured.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int key = stream.ReadByte();
				if(key == -1)
					throw new System.IO.EndOfStreamException();
				switch (key)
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
					case 24:
						instance.BattleStrengthAttack = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.Loot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						var keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						var field = keyObj.Field;
						if (field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
						continue;
				}
			}
		
			if (stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Returns the message bytes without a length prefix.
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes fields in numeric order: status, entity updates, then the four ints.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			// Borrows the shared scratch stream used to size nested messages; it is returned to
			// the stack after the last field.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				// Resetting the reused scratch stream before each nested message keeps earlier
				// bytes out of the measured length.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeOfField = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeOfField);
				// Only the first sizeOfField bytes of GetBuffer belong to the message.
				stream.Write(msField.GetBuffer(), 0, (int)sizeOfField);
			}
			// Each entry is sized and prefixed separately, so entries can be read back one by one
			// under key 18.
			if(instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdates in instance.EntityUpdates)
				{
					// Resets the scratch stream for every list entry, not once per list.
					stream.WriteByte((byte)18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, instanceEntityUpdates);
					uint sizeOfField = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeOfField);
					stream.Write(msField.GetBuffer(), 0, (int)sizeOfField);
				}
			}
			// For example, BattleStrengthAttack 300 is written as key 24 and then the varint bytes
			// 0xAC 0x02.
			stream.WriteByte((byte)24);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleStrengthAttack);
			stream.WriteByte((byte)32);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleStrengthDefense);
			stream.WriteByte((byte)40);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Loot);
			stream.WriteByte((byte)48);
			// A negative HeroId, like any negative int here, is widened to a 64-bit value and
			// written as a ten-byte varint.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Returns a copy of the encoded bytes via ToArray, so the array is independent of the
		/// disposed stream.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Encodes first to learn the length, then writes the varint length and the bytes, matching
		/// DeserializeLengthDelimited.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthHeroNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

}
#pragma warning restore 1591
#pragma warning restore IDE1006
