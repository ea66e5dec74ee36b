/*
 * Converts an alliance-area response between object form and the protocol buffer wire format using
 * the SilentOrbit ProtocolBuffers runtime. Its six members map to wire fields 1 through 6. The
 * three readers differ only in where a message ends: at end of stream, after a varint length
 * prefix, or after a length the caller gives. Each reader makes sure the lists exist, then loops
 * over keys, handling known ones and skipping the rest. Writing stages each nested message in a
 * pooled buffer so its length can be written before its bytes.
 */
#pragma warning disable 612, 618
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using BaseData = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using ProtocolData = global::Gen.Com.Elroria.Warlands.Protocol.Data;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area {
	[global::System.Serializable]
	public class ResponseGetAllianceAreaInfoNetwork : pb::IProtoBuf {
		public ResponseGetAllianceAreaInfoNetwork() {}
		
		/// <summary>
		/// Stays null until it is set or read. A null status is left out of the output, and a
		/// second read merges into the existing object instead of replacing it.
		/// </summary>
		private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		/// <summary>
		/// The readers create this list when it is null and append one element per field-2 record,
		/// so reading into a used instance adds to its old contents.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}
	

		/// <summary>
		/// Goes out as a field-3 varint on every serialize, even when zero. Negative values are
		/// written as their 64-bit two's-complement form and come back intact, because the read
		/// keeps the low 32 bits.
		/// </summary>
		private int _TargetPlayerId = default(int);
		public int TargetPlayerId {
			get { return _TargetPlayerId; }
			set { _TargetPlayerId = value; }
		}
		/// <summary>
		/// Field 4. Each entry is its own length-delimited record, and a null or empty list writes
		/// nothing; the field-5 and field-6 lists below work the same way.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> StorageCapacityMainKingdom {
			get;
			set;
		}
	  
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> StorageCapacityIceKingdom {
			get;
			set;
		}
	  
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> StorageCapacitySwampKingdom {
			get;
			set;
		}

		/// <summary>
		/// Reads into this instance rather than a fresh one, so existing list entries are kept and
		/// the same object is returned.
		/// </summary>
		public pb::IProtoBuf ToObject(byte[] buffer) {
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until the stream ends, so the stream must hold only this message.
		/// </summary>
		public static ResponseGetAllianceAreaInfoNetwork Deserialize(global::System.IO.Stream stream) {
			ResponseGetAllianceAreaInfoNetwork result = new ResponseGetAllianceAreaInfoNetwork();
			Deserialize(stream, result);
			return result;
		}

		/// <summary>
		/// Expects a varint byte count before the body and stops after that many bytes, leaving any
		/// later stream data unread.
		/// </summary>
		public static ResponseGetAllianceAreaInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
			ResponseGetAllianceAreaInfoNetwork result = new ResponseGetAllianceAreaInfoNetwork();
			DeserializeLengthDelimited(stream, result);
			return result;
		}

		/// <summary>
		/// Works like the length-delimited form, but the caller supplies the byte count instead of
		/// the reader taking it from the stream.
		/// </summary>
		public static ResponseGetAllianceAreaInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
			ResponseGetAllianceAreaInfoNetwork result = new ResponseGetAllianceAreaInfoNetwork();
			DeserializeLength(stream, length, result);
			return result;
		}

		public static ResponseGetAllianceAreaInfoNetwork Deserialize(byte[] buffer) {
			ResponseGetAllianceAreaInfoNetwork result = new ResponseGetAllianceAreaInfoNetwork();
			using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer)) {
				Deserialize(memory, result);
			}
			return result;
		}

		/// <summary>
		/// Reads into the given instance, so its lists are appended to rather than replaced.
		/// </summary>
		public static ResponseGetAllianceAreaInfoNetwork Deserialize(byte[] buffer, ResponseGetAllianceAreaInfoNetwork instance) {
			using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream(buffer)) {
				Deserialize(memory, instance);
			}
			return instance;
		}

		public static ResponseGetAllianceAreaInfoNetwork Deserialize(global::System.IO.Stream stream, ResponseGetAllianceAreaInfoNetwork instance) {
			// Creating the lists before the loop lets the case branches add to them without null
			// checks; lists that already exist are kept.
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<ProtocolData.DataEntityUpdateNetwork>();
			if (instance.StorageCapacityMainKingdom == null)
				instance.StorageCapacityMainKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacityIceKingdom == null)
				instance.StorageCapacityIceKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacitySwampKingdom == null)
				instance.StorageCapacitySwampKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();

			while (true) {
				// A -1 from ReadByte is a normal end of message here, because this form has no
				// length to check against.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// Each key byte is (field number << 3) | wire type. For example, 10 is field 1
				// with wire type 2 (length-delimited) and 24 is field 3 with wire type 0 (varint).
				// Only these single-byte keys are matched directly.
				switch (keyByte) {
				case 10:
					// A repeated field-1 record merges into the status already read.
					if (instance.StatusCode == null)
						instance.StatusCode = BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(ProtocolData.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					// Reads a 64-bit varint and truncates it to int, so -1 sent as
					// 0xFFFFFFFFFFFFFFFF comes back as -1.
					instance.TargetPlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
					continue;
				case 34:
					instance.StorageCapacityMainKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 42:
					instance.StorageCapacityIceKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 50:
					instance.StorageCapacitySwampKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				}

				// Any other byte is decoded as a full key, which may take more bytes from the
				// stream. This includes a known field number that arrives with a different wire
				// type.
				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not valid in the format, so it means the stream is corrupt or
				// misaligned.
				if (key.Field == 0u)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				// Discards the value according to its wire type, so messages that carry extra
				// fields still parse.
				pb::ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseGetAllianceAreaInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseGetAllianceAreaInfoNetwork instance) {
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<ProtocolData.DataEntityUpdateNetwork>();
			if (instance.StorageCapacityMainKingdom == null)
				instance.StorageCapacityMainKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacityIceKingdom == null)
				instance.StorageCapacityIceKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacitySwampKingdom == null)
				instance.StorageCapacitySwampKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();

			// The prefix counts bytes from the current position. For example, a prefix of 5 that
			// ends at position 3 gives a limit of 8.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true) {
				// Landing exactly on the limit ends the message. Going past it means a nested read
				// ran beyond this message's bytes, which is an error.
				if (stream.Position >= limit) {
					if (stream.Position == limit)
						break;
					throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded reader, running out of data before the limit is an error,
				// because the length promised more bytes.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte) {
				case 10:
					if (instance.StatusCode == null)
						instance.StatusCode = BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(ProtocolData.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.TargetPlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
					continue;
				case 34:
					instance.StorageCapacityMainKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 42:
					instance.StorageCapacityIceKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 50:
					instance.StorageCapacitySwampKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				}

				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseGetAllianceAreaInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseGetAllianceAreaInfoNetwork instance) {
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<ProtocolData.DataEntityUpdateNetwork>();
			if (instance.StorageCapacityMainKingdom == null)
				instance.StorageCapacityMainKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacityIceKingdom == null)
				instance.StorageCapacityIceKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();
			if (instance.StorageCapacitySwampKingdom == null)
				instance.StorageCapacitySwampKingdom = new global::System.Collections.Generic.List<ProtocolData.DataIntegerTupleNetwork>();

			// No prefix is read here. With the stream at position 100 and a length of 20, the loop
			// stops at 120.
			long limit = stream.Position + length;
			while (true) {
				if (stream.Position >= limit) {
					if (stream.Position == limit)
						break;
					throw new pb::ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte) {
				case 10:
					if (instance.StatusCode == null)
						instance.StatusCode = BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						BaseData.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(ProtocolData.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.TargetPlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
					continue;
				case 34:
					instance.StorageCapacityMainKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 42:
					instance.StorageCapacityIceKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 50:
					instance.StorageCapacitySwampKingdom.Add(ProtocolData.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
					continue;
				}

				pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
					throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				pb::ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Returns a new array holding this instance's encoding, with no length prefix.
		/// </summary>
		public byte[] ToBytes() {
			return SerializeToBytes(this);
		}

		public static void Serialize(global::System.IO.Stream stream, ResponseGetAllianceAreaInfoNetwork instance) {
			// One pooled stream stages every nested message, because each length must be written
			// before its bytes. The stream is returned to the pool at the end.
			global::System.IO.MemoryStream buffer = pb::ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null) {
				stream.WriteByte((byte)10);
				// Clearing the stream before each nested message keeps the previous message's
				// bytes out of this one.
				buffer.SetLength(0L);
				BaseData.DataStatusCodeNetwork.Serialize(buffer, instance.StatusCode);
				uint length = (uint)buffer.Length;
				pb::ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the internal array, which can be longer than the data written,
				// so only length bytes are copied.
				stream.Write(buffer.GetBuffer(), 0, (int)length);
			}
			// Each element becomes its own field-2 record with the key repeated, which matches how
			// the readers append one element per record.
			if (instance.EntityUpdates != null) {
				foreach (ProtocolData.DataEntityUpdateNetwork update in instance.EntityUpdates) {
					stream.WriteByte((byte)18);
					buffer.SetLength(0L);
					ProtocolData.DataEntityUpdateNetwork.Serialize(buffer, update);
					uint length = (uint)buffer.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					stream.Write(buffer.GetBuffer(), 0, (int)length);
				}
			}
			// Written unconditionally, so a zero id still takes two bytes: key 24 and a one-byte
			// varint 0.
			stream.WriteByte((byte)24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetPlayerId);
			if (instance.StorageCapacityMainKingdom != null) {
				foreach (ProtocolData.DataIntegerTupleNetwork capacity in instance.StorageCapacityMainKingdom) {
					stream.WriteByte((byte)34);
					buffer.SetLength(0L);
					ProtocolData.DataIntegerTupleNetwork.Serialize(buffer, capacity);
					uint length = (uint)buffer.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					stream.Write(buffer.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.StorageCapacityIceKingdom != null) {
				foreach (ProtocolData.DataIntegerTupleNetwork capacity in instance.StorageCapacityIceKingdom) {
					stream.WriteByte((byte)42);
					buffer.SetLength(0L);
					ProtocolData.DataIntegerTupleNetwork.Serialize(buffer, capacity);
					uint length = (uint)buffer.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					stream.Write(buffer.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.StorageCapacitySwampKingdom != null) {
				foreach (ProtocolData.DataIntegerTupleNetwork capacity in instance.StorageCapacitySwampKingdom) {
					stream.WriteByte((byte)50);
					buffer.SetLength(0L);
					ProtocolData.DataIntegerTupleNetwork.Serialize(buffer, capacity);
					uint length = (uint)buffer.Length;
					pb::ProtocolParser.WriteUInt32(stream, length);
					stream.Write(buffer.GetBuffer(), 0, (int)length);
				}
			}
			// Returns the staging stream to the pool for the next serialization.
			pb::ProtocolParser.Stack.Push(buffer);
		}

		/// <summary>
		/// Uses a fresh MemoryStream; ToArray copies only the bytes written.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseGetAllianceAreaInfoNetwork instance) {
			using (global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream()) {
				Serialize(memory, instance);
				return memory.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseGetAllianceAreaInfoNetwork instance) {
			// Serializing to an array first gives the byte count needed for the varint prefix that
			// DeserializeLengthDelimited reads.
			byte[] data = SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
	
}

#endregion
#pragma warning restore 612, 618
