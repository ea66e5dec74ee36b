/*
 * Converts an alliance state response between objects and protocol buffer wire bytes. It carries
 * an optional status code (field 1) and a repeated list of entity updates (field 2), both as
 * length-delimited nested messages. Every read path ends in one of three loops: read to end of
 * stream, read to a varint length prefix, or read to a caller-given length. The other read
 * overloads only create an instance or wrap a byte array in a MemoryStream first. Writing goes
 * through Serialize, which emits the fields in tag order using a scratch MemoryStream borrowed
 * from ProtocolParser.Stack; the byte-array and length-prefixed forms build on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance {
	[global::System.Serializable]
	public class ResponseAllianceGetStateNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}

		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}

		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer) {
			// Reads into this existing object rather than a new one, so a StatusCode already set
			// is merged into and any EntityUpdates already present are kept, with the decoded ones
			// appended after them.
			return ResponseAllianceGetStateNetwork.Deserialize (buffer, this);
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork();
			// The whole array is treated as one message; decoding stops only when the MemoryStream
			// reports end of data.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			// The list is created before the loop so that tag 18 can always Add to it; a message
			// with no entity updates therefore decodes to an empty list, not null.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Each field starts with a varint key; both known keys fit in one byte, so the raw
				// byte is matched first and only other values go through ReadKey.
				int keyByte = stream.ReadByte();
				// Running out of bytes at a key boundary is the normal end of a message that has
				// no length bound.
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// 10 is (1 << 3) | 2: field 1 with wire type 2, a length-delimited nested
					// status code.
					case 10:
						// A repeated field 1 is merged into the object already decoded instead of
						// replacing it.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// 18 is (2 << 3) | 2: field 2, length-delimited; each occurrence adds one more
					// entity update in wire order.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						// Any other key byte is handed to ReadKey, which finishes reading the
						// varint if needed so the field and wire type are known and the value can
						// be skipped; unknown fields are dropped, not kept.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is not valid in protocol buffers, so a zero here means
						// the stream is misaligned.
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The limit is an absolute stream position: a prefix of 5 that leaves Position at 7
			// gives a limit of 12, so the stream must support Position.
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside a bound, end of stream means the data was cut short, so it throws rather
				// than returning a partial object.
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
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			// A nested field whose own length ran past the bound leaves Position beyond limit;
			// that case is rejected instead of being accepted silently.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same loop as the length-delimited form, except that the byte count comes from the
			// caller rather than from a prefix in the stream.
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
			// Produces the bare message with no length prefix; Deserialize(byte[]) reads it back.
			return Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			// A pooled MemoryStream serves as scratch space for every nested field and is pushed
			// back onto ProtocolParser.Stack at the end.
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				// Each nested message is written as key, varint length, body: a 3-byte status code
				// body gives 0x0a, 0x03, then the three bytes.
				stream.WriteByte(0x0a);
				// Clearing the length resets the reused buffer so that bytes from the previous
				// field are not counted.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint StatusCodeLength = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, StatusCodeLength);
				// GetBuffer returns the whole underlying array, which can be longer than the data,
				// so only the measured length is written.
				stream.Write(ms.GetBuffer(), 0, (int)StatusCodeLength);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element becomes its own tag-18 entry; an empty or null list writes nothing,
				// which reads back as an empty list.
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
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}


		/// <summary>
		/// Serializes into a fresh MemoryStream and copies out just the written bytes with ToArray.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork instance)
		{
			var data = Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceGetStateNetwork.SerializeToBytes(instance);
			// Prefixes the body with its length as a varint, matching what
			// DeserializeLengthDelimited expects: a 300-byte body gets the prefix 0xAC 0x02.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
