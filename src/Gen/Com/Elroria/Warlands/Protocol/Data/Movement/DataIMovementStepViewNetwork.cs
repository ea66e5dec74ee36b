/*
 * Maps one movement step (a movable map object, the next hex position, a speed and an arrival-time
 * delta) to and from the protocol-buffer wire format. Reading goes through one of two loops. The
 * unbounded loop stops at end of stream. The length-bounded loop stops at a computed end position,
 * and the length-delimited readers call it after reading a size prefix. Writing goes through
 * Serialize, which borrows a scratch MemoryStream from ProtocolParser.Stack to measure each nested
 * message before writing it, and must return that stream when done. The byte-array and
 * length-prefixed writers both wrap Serialize.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Movement
{
	[global::System.Serializable]
	public class DataIMovementStepViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public DataIMovementStepViewNetwork()
		{
		}
		public global::Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork MovableWorldMapObject { get; set; }
		public global::Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork NextPosition { get; set; }
		public int MovementSpeed { get; set; }
		public int ArrivalTimeDelta { get; set; }
		/// <summary>
		/// Merges the buffer into this object rather than a fresh one, so fields absent from the
		/// buffer keep their current values.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static DataIMovementStepViewNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new DataIMovementStepViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		public static DataIMovementStepViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new DataIMovementStepViewNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static DataIMovementStepViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new DataIMovementStepViewNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static DataIMovementStepViewNetwork Deserialize(byte[] buffer)
		{
			var instance = new DataIMovementStepViewNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Merge variant: only fields present in the buffer overwrite values already held by the
		/// given instance.
		/// </summary>
		public static DataIMovementStepViewNetwork Deserialize(byte[] buffer, DataIMovementStepViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Treats everything up to end of stream as this one message, so it suits a whole buffer
		/// but not a message followed by other data. Each key byte is (field &lt;&lt; 3) | wire
		/// type: 10 is field 1 and 18 is field 2 (both length-delimited), while 24 is field 3 and
		/// 32 is field 4 (both varint).
		/// </summary>
		public static DataIMovementStepViewNetwork Deserialize(global::System.IO.Stream stream, DataIMovementStepViewNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 10:
						// An existing nested object is filled in place, so repeated occurrences of
						// field 1 merge instead of replacing each other.
						if (instance.MovableWorldMapObject == null)
							instance.MovableWorldMapObject = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance.MovableWorldMapObject);
						continue;
					case 18:
						if (instance.NextPosition == null)
							instance.NextPosition = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NextPosition);
						continue;
					case 24:
						// Varint read as 64 bits and truncated, so a negative int written as a
						// sign-extended ulong round-trips. For example, -1 is written as
						// 0xFFFFFFFFFFFFFFFF and cast back to -1.
						instance.MovementSpeed = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ArrivalTimeDelta = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Unknown fields are decoded from the full key, which may span several
						// bytes, and then skipped. This lets newer senders add fields without
						// breaking this reader.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		public static DataIMovementStepViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIMovementStepViewNetwork instance)
		{
			// The varint length prefix is cast to int, so the body must fit in an int-sized span.
			long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static DataIMovementStepViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIMovementStepViewNetwork instance)
		{
			// Needs a stream with a usable Position, since the body's end is tracked by absolute
			// offset.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					// Landing exactly on the end finishes the message. A nested read that overran
					// it means the length prefix and contents disagree.
					if (stream.Position == endPosition)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded loop, end of stream here is an error, because the prefix
				// promised more bytes.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if (instance.MovableWorldMapObject == null)
							instance.MovableWorldMapObject = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork.DeserializeLengthDelimited(stream, instance.MovableWorldMapObject);
						continue;
					case 18:
						if (instance.NextPosition == null)
							instance.NextPosition = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.NextPosition);
						continue;
					case 24:
						instance.MovementSpeed = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ArrivalTimeDelta = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, DataIMovementStepViewNetwork instance)
		{
			// The scratch stream is shared through ProtocolParser.Stack and must be pushed back at
			// the end so later calls can reuse it.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.MovableWorldMapObject != null)
			{
				stream.WriteByte(10);
				// Clears whatever the previous nested field left behind before measuring this one.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataIWorldMapMovableNetwork.Serialize(msField, instance.MovableWorldMapObject);
				uint field_length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_length);
				// GetBuffer can be larger than the data, so only field_length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)field_length);
			}
			if (instance.NextPosition != null)
			{
				stream.WriteByte(18);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.NextPosition);
				uint field_length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_length);
				stream.Write(msField.GetBuffer(), 0, (int)field_length);
			}
			// Integer fields are always written, even when zero. Only null nested objects are left
			// out.
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MovementSpeed);
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ArrivalTimeDelta);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(DataIMovementStepViewNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIMovementStepViewNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
