/*
 * Holds a battle-strength response for an area and converts it to and from the protocol buffers
 * wire format through the SilentOrbit parser. All the Deserialize overloads fill a new or
 * caller-given instance by matching each key byte to a property. They differ only in where reading
 * stops: at the end of the stream, after a varint length prefix read from the stream, or after a
 * length the caller passes in. Serialize writes the status and each entity update as
 * length-prefixed nested messages, then the two integers as varints. SerializeToBytes and
 * SerializeLengthDelimited build on Serialize.
 */
#pragma warning disable 1591
#pragma warning disable IDE1006

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle {

/// <summary>
/// Implements IProtoBuf, so callers holding only the interface can still use ToObject and ToBytes.
/// </summary>
[global::System.Serializable]
	public class ResponseGetBattleStrengthAreaNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseGetBattleStrengthAreaNetwork() {
		}
		
	#region Properties
		/// <summary>
		/// Field 1, a nested message; left null when the stream has no key 10, and skipped by
		/// Serialize when null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated: each element travels as its own key-18 record. The deserializers
		/// replace a null list with an empty one, so after any deserialize call it is non-null.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}

		/// <summary>
		/// Field 3, a varint; Serialize always writes it, even when it is zero.
		/// </summary>
		public int BattleStrengthDefense {
			get;
			set;
		}

		public int AreaId {
			get;
			set;
		}
	#endregion

		/// <summary>
		/// Reads into this same object rather than a new one, so an existing StatusCode is merged
		/// into and existing EntityUpdates are kept and appended to.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until the stream reports end, so the stream must hold this message and nothing
		/// after it.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// For a message embedded in a larger stream that is preceded by its varint byte count.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// For a message whose byte count the caller already knows, with no prefix in the stream.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// Wraps the array in a MemoryStream so the whole array is read as one message.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Core reader for an unbounded stream: it has no length limit and stops only when ReadByte
		/// returns -1.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			// Created before the loop because case 18 calls Add on it without checking for null.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Reads only one byte of the key. Keys for fields 1 to 15 fit in one byte; longer
				// keys reach the default branch, where ReadKey uses this first byte and reads the
				// rest.
				int key = stream.ReadByte();
				switch (key)
				{
					// End of stream ends the message; properties with no key in the data keep
					// their previous values.
					case -1:
						return instance;
					// 10 is field 1 with wire type 2, a length-delimited nested message.
					case 10:
						// A second key 10 merges into the status already read instead of replacing
						// it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// 18 is field 2 with wire type 2; each occurrence adds one entry, so repeated
					// keys build the list in stream order.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 24 is field 3 with wire type 0, a varint. The 64-bit value is cast to int,
					// so only its low 32 bits are kept.
					case 24:
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// Fields this class does not know are read and skipped, so data with extra
					// fields still loads.
					default:
						var keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
						var field = keyObj.Field;
						// Field number 0 is not valid in protocol buffers, so a zero here means
						// the bytes are not a well-formed key.
						if (field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
						continue;
				}
			}
		}

		/// <summary>
		/// Needs a stream whose Position can be read, because the end is found by comparing
		/// positions.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix counts the bytes after itself. For example, a prefix of 5 read from
			// position 0 leaves Position at 1, so the limit is 6.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int key = stream.ReadByte();
				// Inside the limit the stream must still have bytes, so an early end is an error
				// here, not a normal stop.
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
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
		
			// A nested read or skip can move past the limit. The loop then exits with Position
			// beyond it, and this check rejects the message.
			if (stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same as the length-delimited reader, except the limit counts from the current
			// position with no prefix to read.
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
						instance.BattleStrengthDefense = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
		/// Instance shortcut to SerializeToBytes, giving the unprefixed encoding.
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Fields are written in ascending number order: 1, then each entry of 2, then 3 and 4.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			// Takes a scratch stream from the parser's shared stack so nested messages can be
			// measured before their length is written. It is pushed back at the end for reuse.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				// Clears what an earlier field left in the shared scratch stream, so its length is
				// that of this message alone.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeOfField = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeOfField);
				// GetBuffer can be longer than the data, so only sizeOfField bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)sizeOfField);
			}
			// A null list writes nothing. An empty list also writes nothing, so both read back as
			// an empty list.
			if(instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte((byte)18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, instanceEntityUpdates);
					uint sizeOfField = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeOfField);
					stream.Write(msField.GetBuffer(), 0, (int)sizeOfField);
				}
			}
			// The varint fields need no scratch stream. For example, with no status, an empty
			// list, BattleStrengthDefense 3 and AreaId 7, the message is the four bytes 24, 3, 32,
			// 7.
			stream.WriteByte((byte)24);
			// A negative int sign-extends to a 64-bit value and takes ten varint bytes; the int
			// cast on reading restores it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleStrengthDefense);
			stream.WriteByte((byte)32);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Serializes into a fresh MemoryStream and returns a copy of its contents, with no length
		/// prefix.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Encodes the whole message first so its byte count is known, then writes that count as a
		/// varint ahead of the bytes, as DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseGetBattleStrengthAreaNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

}
#pragma warning restore 1591
#pragma warning restore IDE1006
