/*
 * Reads and writes one minute-skip construction response as protocol buffer fields 1 to 4: a
 * status, repeated entity updates, a varint area id and a building view. Three stream readers run
 * the same field loop and differ only in how the end of the message is found: at the end of the
 * stream, at a varint length prefix, or at a caller-given length. Known keys are matched as single
 * bytes, nested messages merge into existing ones, and other fields are skipped. Serialize writes
 * each nested message into a scratch MemoryStream taken from ProtocolParser.Stack so it can emit
 * the length before the bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using StatusCodeNetwork = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork;
using EntityUpdateNetwork = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork;
using BuildingViewNetwork = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip
{
	[Serializable]
	public class ResponseMinuteSkipConstructionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, key byte 10 (1 &lt;&lt; 3 | 2, length-delimited); not written when null.
		/// </summary>
		public StatusCodeNetwork StatusCode
		{
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated, key byte 18. Each element is written as its own entry, and reading
		/// appends to whatever the list already holds.
		/// </summary>
		public List<EntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

		/// <summary>
		/// Field 3, key byte 24 (3 &lt;&lt; 3 | 0, varint); written even when 0. It is widened to
		/// ulong on write and cast back to int on read, so negatives round-trip, e.g. -5 goes out
		/// as a 10-byte varint and returns as -5.
		/// </summary>
		public int AreaId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 4, key byte 34; not written when null.
		/// </summary>
		public BuildingViewNetwork BuildingView
		{
			get;
			set;
		}

		/// <summary>
		/// Fills this existing instance from buffer and returns it, so earlier values merge with
		/// the new ones.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseMinuteSkipConstructionNetwork Deserialize(System.IO.Stream stream)
		{
			ResponseMinuteSkipConstructionNetwork result = new ResponseMinuteSkipConstructionNetwork();
			Deserialize(stream, result);
			return result;
		}

		public static ResponseMinuteSkipConstructionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			ResponseMinuteSkipConstructionNetwork result = new ResponseMinuteSkipConstructionNetwork();
			DeserializeLengthDelimited(stream, result);
			return result;
		}

		public static ResponseMinuteSkipConstructionNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			ResponseMinuteSkipConstructionNetwork result = new ResponseMinuteSkipConstructionNetwork();
			DeserializeLength(stream, length, result);
			return result;
		}

		/// <summary>
		/// The whole array is read as a single unprefixed message.
		/// </summary>
		public static ResponseMinuteSkipConstructionNetwork Deserialize(byte[] buffer)
		{
			ResponseMinuteSkipConstructionNetwork result = new ResponseMinuteSkipConstructionNetwork();
			using (MemoryStream memory = new MemoryStream(buffer))
			{
				Deserialize((Stream)memory, result);
			}
			return result;
		}

		public static ResponseMinuteSkipConstructionNetwork Deserialize(byte[] buffer, ResponseMinuteSkipConstructionNetwork instance)
		{
			using (MemoryStream memory = new MemoryStream(buffer))
			{
				Deserialize((Stream)memory, instance);
			}
			return instance;
		}

		/// <summary>
		/// Consumes the stream to its end. The switch only recognises one-byte keys, so a key for
		/// field 16 or above takes the skip path.
		/// </summary>
		public static ResponseMinuteSkipConstructionNetwork Deserialize(System.IO.Stream stream, ResponseMinuteSkipConstructionNetwork instance)
		{
			// Ensures the field 2 case has a list to add to, and that an empty message yields an
			// empty list.
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			while (true)
			{
				int keyByte = stream.ReadByte();
				// -1 from ReadByte is the normal end here, not an error.
				if (keyByte == -1)
				{
					break;
				}
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						// A second field 4 merges into the view already read rather than replacing
						// it.
						if (instance.BuildingView == null)
						{
							instance.BuildingView = BuildingViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							BuildingViewNetwork.DeserializeLengthDelimited(stream, instance.BuildingView);
						}
						continue;
				}
				// Unmatched key: the rest of the varint key is read from the first byte onward,
				// then the value is skipped according to its wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field 0 cannot occur in valid data, so it means the stream is out of step.
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// The first varint gives the message length, and the limit is that length plus the
		/// position after it. Example: a prefix of 300 takes two bytes, so from position 10 the
		/// limit is 12 + 300 = 312.
		/// </summary>
		public static ResponseMinuteSkipConstructionNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseMinuteSkipConstructionNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Ending exactly at the limit finishes the message; any overshoot is rejected.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// The stream ended inside the declared length.
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if (instance.BuildingView == null)
						{
							instance.BuildingView = BuildingViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							BuildingViewNetwork.DeserializeLengthDelimited(stream, instance.BuildingView);
						}
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Same as DeserializeLengthDelimited, but the length comes from the caller instead of a
		/// prefix.
		/// </summary>
		public static ResponseMinuteSkipConstructionNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseMinuteSkipConstructionNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if (instance.BuildingView == null)
						{
							instance.BuildingView = BuildingViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							BuildingViewNetwork.DeserializeLengthDelimited(stream, instance.BuildingView);
						}
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Fields go out in number order. The scratch buffer popped here is reused for each nested
		/// message to learn its size before the length prefix is written.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, ResponseMinuteSkipConstructionNetwork instance)
		{
			MemoryStream buffer = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				// Empties the reused buffer before each nested write.
				buffer.SetLength(0L);
				StatusCodeNetwork.Serialize(buffer, instance.StatusCode);
				uint statusLength = (uint)buffer.Length;
				ProtocolParser.WriteUInt32(stream, statusLength);
				// Only viewLength bytes are copied, since GetBuffer can expose unused capacity.
				stream.Write(buffer.GetBuffer(), 0, (int)statusLength);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (EntityUpdateNetwork update in instance.EntityUpdates)
				{
					stream.WriteByte((byte)18);
					buffer.SetLength(0L);
					EntityUpdateNetwork.Serialize(buffer, update);
					uint updateLength = (uint)buffer.Length;
					ProtocolParser.WriteUInt32(stream, updateLength);
					stream.Write(buffer.GetBuffer(), 0, (int)updateLength);
				}
			}
			// Always emitted, so a zero area id still costs two bytes.
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.BuildingView != null)
			{
				stream.WriteByte((byte)34);
				buffer.SetLength(0L);
				BuildingViewNetwork.Serialize(buffer, instance.BuildingView);
				uint viewLength = (uint)buffer.Length;
				ProtocolParser.WriteUInt32(stream, viewLength);
				stream.Write(buffer.GetBuffer(), 0, (int)viewLength);
			}
			// Puts the scratch buffer back on the shared stack.
			ProtocolParser.Stack.Push(buffer);
		}

		/// <summary>
		/// Returns an exact-size copy of the written bytes, with no length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseMinuteSkipConstructionNetwork instance)
		{
			using (MemoryStream memory = new MemoryStream())
			{
				Serialize(memory, instance);
				return memory.ToArray();
			}
		}

		/// <summary>
		/// Writes the varint length before the bytes, matching DeserializeLengthDelimited.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseMinuteSkipConstructionNetwork instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
