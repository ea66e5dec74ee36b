/*
 * Converts an alliance info response between objects and protocol buffer wire bytes. It carries an
 * optional status code (field 1), a repeated list of entity updates (field 2) and an optional
 * alliance record (field 3), each a length-delimited nested message. Reading goes through one of
 * three loops that differ only in where they stop: at end of stream, at the end given by a varint
 * length prefix read first, or after a caller-given byte count. The other read overloads just
 * allocate an instance or wrap a byte array. Writing runs through Serialize, which emits fields 1,
 * 2 and 3 in that order using a scratch buffer from ProtocolParser.Stack; ToBytes,
 * SerializeToBytes and SerializeLengthDelimited are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
	[global::System.Serializable]
	public class ResponseAllianceInfoNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}

		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}

		public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork Alliance {
			get;
			set;
		}

		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer) {
			// Decodes into the current object, so existing nested values are merged and existing
			// EntityUpdates stay ahead of the newly read ones.
			return ResponseAllianceInfoNetwork.Deserialize (buffer, this);
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork Deserialize(global::System.IO.Stream stream)
		{
			// A fresh instance means no earlier list entries or nested objects take part in the
			// merge.
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork();
			// Reads until the end of the array, which must hold exactly one unprefixed message.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			// Guarantees a non-null list before any tag 18 can arrive, so callers get an empty
			// list when the message has no updates.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Without a length bound, end of stream at a key is the only way out of the loop.
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key byte 10 is field 1 with wire type 2 (1 * 8 + 2).
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key byte 18 is field 2 with wire type 2; the field is repeated, so every
					// occurrence appends.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Key byte 26 is field 3 with wire type 2 (3 * 8 + 2), the nested alliance
					// message.
					case 26:
						// If field 3 appears more than once, later occurrences are merged into the
						// same object, in line with protobuf rules for a singular embedded
						// message.
						if (instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
						continue;
					default:
						// Other keys, including multi-byte ones for field numbers above 15, are
						// fully decoded by ReadKey, and SkipKey then skips their values according
						// to wire type.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// A key with field number 0 cannot occur in valid data, so decoding stops
						// here rather than skipping bytes at random.
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The limit is an absolute position: a prefix of 40 that leaves Position at 101 gives
			// a limit of 141.
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Reaching end of stream before limit means a truncated body, so it is reported as
				// an exception.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if (instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
						continue;
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			// The ends must line up exactly; a nested length that overshoots the outer one lands
			// here.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// A length of 0 gives a limit equal to Position, so the loop does not run and the
			// result holds only an empty update list.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if (instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
						continue;
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			// Borrowed scratch stream: each nested field is first written into it so that its
			// length is known before the prefix goes out.
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				// 0x0a is the reader's key byte 10; fields are written in field-number order 1, 2,
				// 3.
				stream.WriteByte(0x0a);
				// The pooled stream may still hold an earlier field, so it is emptied before each
				// use.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint StatusCodeLength = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, StatusCodeLength);
				// Only the first StatusCodeLength bytes of the pooled array are current; the rest
				// may be left over from earlier use.
				stream.Write(ms.GetBuffer(), 0, (int)StatusCodeLength);
			}
			if(instance.EntityUpdates != null)
			{
				// Each update is framed on its own with key 0x12, so two updates give two 0x12
				// entries, not one packed block.
				foreach(var entityupdates in instance.EntityUpdates)
				{
					stream.WriteByte(0x12);
					ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entityupdates);
					uint entityupdatesLength = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, entityupdatesLength);
					stream.Write(ms.GetBuffer(), 0, (int)entityupdatesLength);
				}
			}
			if(instance.Alliance != null)
			{
				// 0x1a is 26, field 3; a null Alliance is omitted and decodes back as null.
				stream.WriteByte(0x1a);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.Serialize(ms, instance.Alliance);
				uint AllianceLength = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, AllianceLength);
				stream.Write(ms.GetBuffer(), 0, (int)AllianceLength);
			}
			// Returns the scratch buffer to the pool for the next Serialize call.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}


		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			// A private stream is used here, separate from the pooled scratch buffer, because
			// ToArray copies its contents out as the result.
			using (var ms = new global::System.IO.MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork instance)
		{
			var data = Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceInfoNetwork.SerializeToBytes(instance);
			// The whole message is built first so that its length can be written ahead of it: a
			// 120-byte body gets the single prefix byte 0x78.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
