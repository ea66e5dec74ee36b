/*
 * Converts an entity reference, an integer EntityId plus an optional nested DataEntityTypeNetwork,
 * to and from protocol buffer wire bytes. The Deserialize overloads differ only in how far they
 * read: to end of stream, to a length prefix, or to a length the caller gives. All of them hand
 * field 2 to DataEntityTypeNetwork.DeserializeLengthDelimited. Serialize encodes the nested type
 * into a MemoryStream taken from ProtocolParser.Stack so that it can write the nested type's
 * length before its bytes, then returns that stream to the stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data
{
	[global::System.Serializable]
	public class DataEntityTokenNetwork : IProtoBuf
	{

		public DataEntityTokenNetwork()
		{
		}
		
		/// <summary>
		/// Field 1, varint. A negative id is sign-extended to ten bytes on write, and its low 32
		/// bits are restored on read.
		/// </summary>
		public int EntityId { get; set; }

		/// <summary>
		/// Field 2, a nested message. It stays null when the input lacks that field, and Serialize
		/// omits it when it is null.
		/// </summary>
		public DataEntityTypeNetwork EntityType { get; set; }

		#region ToObject
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		#endregion

		#region Deserialize methods
		public static DataEntityTokenNetwork Deserialize(Stream stream)
		{
			DataEntityTokenNetwork instance = new DataEntityTokenNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataEntityTokenNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataEntityTokenNetwork instance = new DataEntityTokenNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataEntityTokenNetwork DeserializeLength(Stream stream, int length)
		{
			DataEntityTokenNetwork instance = new DataEntityTokenNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataEntityTokenNetwork Deserialize(byte[] buffer)
		{
			DataEntityTokenNetwork instance = new DataEntityTokenNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataEntityTokenNetwork Deserialize(byte[] buffer, DataEntityTokenNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends, so the message must be the last thing in the stream.
		/// </summary>
		public static DataEntityTokenNetwork Deserialize(Stream stream, DataEntityTokenNetwork instance)
		{
			int keyByte;
			while ((keyByte = stream.ReadByte()) != -1)
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 18 is field 2 with wire type 2: (2 << 3) | 2, a length-prefixed nested
					// message.
					case 18:
						// An existing EntityType is filled in place, which lets a repeated field 2
						// overwrite the earlier value. Otherwise a new one is created.
						if (instance.EntityType == null)
							instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			return instance;
		}

		public static DataEntityTokenNetwork DeserializeLengthDelimited(Stream stream, DataEntityTokenNetwork instance)
		{
			// Converts the prefix into the absolute end position. The nested read for field 2
			// stops at its own prefix, so it stays inside this bound.
			long Length = (long)ProtocolParser.ReadUInt32(stream);
			Length += stream.Position;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.EntityType == null)
							instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static DataEntityTokenNetwork DeserializeLength(Stream stream, int length, DataEntityTokenNetwork instance)
		{
			// The caller supplies the byte count, so no prefix is read here.
			long Length = stream.Position + length;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.EntityType == null)
							instance.EntityType = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.EntityType);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		#endregion


		public byte[] ToBytes()
		{
			return DataEntityTokenNetwork.SerializeToBytes(this);
		}

		#region Serialize methods
		public static void Serialize(Stream stream, DataEntityTokenNetwork instance)
		{
			// This scratch buffer is borrowed from the shared stack and must be pushed back at the
			// end so that later calls can reuse it.
			MemoryStream ms = ProtocolParser.Stack.Pop();
			
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);


			// A null EntityType writes nothing, so the message can be as short as two bytes, for
			// example 08 00 for EntityId 0.
			if (instance.EntityType != null)
			{
				stream.WriteByte((byte)18);
				// Clears bytes left over from the buffer's earlier use. Without this, ms.Length
				// would include stale data.
				ms.SetLength(0);
				DataEntityTypeNetwork.Serialize(ms, instance.EntityType);
				uint cacheSize = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, cacheSize);
				// GetBuffer returns the whole underlying array, which can be larger than the
				// content, so only cacheSize bytes are copied. For EntityId 7 with type HERO the
				// output is 08 07 12 02 08 01.
				stream.Write(ms.GetBuffer(), 0, (int)cacheSize);

			}

			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(DataEntityTokenNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataEntityTokenNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a fresh array first, because the length prefix has to precede the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataEntityTokenNetwork instance)
		{
			byte[] buffer = DataEntityTokenNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

	}

}
