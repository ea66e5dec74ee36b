/*
 * Converts a three-field message between objects and protocol buffer wire bytes: a nested status
 * code (field 1), repeated entity updates (field 2) and an integer honor level id (field 3). Three
 * read loops share the same field handling and differ only in where a message ends. The other
 * Deserialize overloads create or wrap an instance and pass it to them. Serialize writes the
 * fields in number order through a scratch stream borrowed from ProtocolParser.Stack.
 * SerializeLengthDelimited adds the size prefix that DeserializeLengthDelimited reads back.
 */
#pragma warning disable 1591

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Honor
{
	[System.Serializable]
	public class ResponseChangeHonorLevelNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Reading never leaves this null. Items decoded into a reused instance are added after
		/// those already present.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Serialize always writes this field, so a decoded message carries it even when it is 0.
		/// </summary>
		public int HonorLevelId { get; set; }

		/// <summary>
		/// Fills this object in place rather than a new one, and returns it.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseChangeHonorLevelNetwork Deserialize(System.IO.Stream stream)
		{
			var instance=new ResponseChangeHonorLevelNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseChangeHonorLevelNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance=new ResponseChangeHonorLevelNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseChangeHonorLevelNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance=new ResponseChangeHonorLevelNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseChangeHonorLevelNetwork Deserialize(byte[] buffer)
		{
			var instance=new ResponseChangeHonorLevelNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseChangeHonorLevelNetwork Deserialize(byte[] buffer, ResponseChangeHonorLevelNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Key bytes 10 and 18 are fields 1 and 2 with length-delimited wire type 2, and 24 is
		/// field 3, (3 &lt;&lt; 3) | 0, a varint. Fields may arrive in any order. A repeated nested
		/// field is merged into the existing object, while a repeated scalar is overwritten.
		/// </summary>
		public static ResponseChangeHonorLevelNetwork Deserialize(System.IO.Stream stream, ResponseChangeHonorLevelNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 10:
						// A second field-1 entry is merged into the existing status object rather
						// than replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// A value of 5 arrives as the bytes 24, 5. Negative values were written as
						// sign-extended 64-bit varints, and the int cast restores them.
						instance.HonorLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				// Unrecognized keys, including those longer than one byte, are decoded and their
				// payload is skipped. Field number 0 cannot occur in valid data.
				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static ResponseChangeHonorLevelNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseChangeHonorLevelNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix counts the body bytes that follow it. Adding the current Position turns
			// it into an absolute end offset for the loop and for the final check.
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Reaching the end of the stream before that offset means the input was cut short.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
					case 24:
						instance.HonorLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			// A Position past the end shows that a nested field ran over the declared size.
			if(stream.Position != length)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseChangeHonorLevelNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseChangeHonorLevelNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the length instead of it being read from the stream, so the
			// bytes at Position must be the body itself.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
					case 24:
						instance.HonorLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(System.IO.Stream stream, ResponseChangeHonorLevelNetwork instance)
		{
			// A nested message's size must be written before it, so each one is serialized into
			// this pooled scratch stream first to measure it.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint sizeStatusCode = (uint)msField.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeStatusCode);
				// Only the measured count is copied, because GetBuffer may return a larger backing
				// array.
				stream.Write(msField.GetBuffer(), 0, (int)sizeStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
					uint sizeEntityUpdates = (uint)msField.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeEntityUpdates);
					stream.Write(msField.GetBuffer(), 0, (int)sizeEntityUpdates);
				}
			}
			// Example: an instance with no status, no updates and HonorLevelId 0 serializes to
			// exactly the two bytes 24 and 0.
			stream.WriteByte(24);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HonorLevelId);
			// Pushing the scratch stream back lets later Serialize calls reuse it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseChangeHonorLevelNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns a copy trimmed to the written length, unlike GetBuffer.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseChangeHonorLevelNetwork instance)
		{
			// Builds the body in its own array to learn its size for the varint prefix.
			var data = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}

#pragma warning restore 1591
