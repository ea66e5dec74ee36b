/*
 * Encodes and decodes a four-field protocol buffer message: three integers sent as varints in
 * fields 1, 3 and 4, and a nested DataMilitaryProductionTypeNetwork message in field 2. All the
 * static Deserialize overloads end in one of three read loops. Those loops differ only in where
 * they stop: at the end of the stream, at a varint length prefix, or at a length the caller gives.
 * Serialize writes the fields in field-number order and borrows a pooled MemoryStream from
 * ProtocolParser.Stack so it can measure the nested message. The byte-array and length-prefixed
 * helpers wrap Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction
{
	/// <summary>
	/// Only ToObject and ToBytes are instance methods, serving IProtoBuf; every other method is
	/// static and takes the target instance as an argument.
	/// </summary>
	[global::System.Serializable]
	public class RequestTrashUnitsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestTrashUnitsNetwork()
		{
		}
		
		public int AreaId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Stays null unless it is set or read from field 2; Serialize writes nothing for a null
		/// Type, so the receiver sees field 2 as absent.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type
		{
			get;
			set;
		}
		
		public int XmlId
		{
			get;
			set;
		}
		
		public int Amount
		{
			get;
			set;
		}
		
		/// <summary>
		/// Reads into this object rather than a new one, so properties missing from buffer keep
		/// their current values and an existing Type object is merged into, not replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Reads until the stream reports its end, so the stream must hold only this message; for a
		/// message inside a larger stream use DeserializeLengthDelimited or DeserializeLength.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork Deserialize(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork();
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork();
			using (var ms = new System.IO.MemoryStream(buffer))
				Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Returns the same instance that was passed in, after filling it from buffer.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.Deserialize(ms, instance);
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			// Each pass reads one key byte; for a single-byte key that byte is (field number << 3)
			// | wire type, so 8, 18, 24 and 32 match fields 1 to 4 directly.
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes at a key boundary is the only normal exit from this loop.
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and cast down: a negative AreaId is
						// written as (ulong)-1, which takes ten bytes, and the cast turns
						// 0xFFFFFFFFFFFFFFFF back into -1.
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// 18 is field 2 with wire type 2 (length-delimited); when a Type already
					// exists the new bytes are merged into it, so repeated field-2 entries combine
					// instead of the last one winning.
					case 18:
						if (instance.Type == null)
						{
							instance.Type = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 24:
						instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Every other key, including multi-byte keys for field numbers above 15
						// and known fields sent with an unexpected wire type, is completed by
						// ReadKey. Its value is then skipped by wire type, so unknown data is
						// dropped and not kept.
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid on the wire, so reading it means the
						// reader has lost its place in the stream.
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			// The prefix is a varint byte count, and adding the position after it gives the
			// absolute end; a prefix of 6 read from position 0 leaves Position at 1 and sets limit
			// to 7. The stream must support Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing exactly on limit is the normal exit; overshooting means the last
					// value ran past the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded loop, running out of bytes before limit is an error here.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
						{
							instance.Type = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 24:
						instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			// This is the same bounded loop as DeserializeLengthDelimited, but the caller supplies
			// the byte count, so no prefix is read from the stream.
			var limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
						{
							instance.Type = global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 24:
						instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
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
		
		/// <summary>
		/// Writes every integer field even when it is 0, so the output is never empty. For example,
		/// AreaId 1, XmlId 7, Amount 10 and a Type that serializes to 2 bytes give 08 01 12 02 ..
		/// .. 18 07 20 0A.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			// The stream is borrowed from the shared pool because the nested message must be
			// written out first to learn its length, which goes before it on the wire.
			var msField2Stack = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			
			{
				if (instance.Type != null)
				{
					stream.WriteByte(18);
					// Clears any bytes left in the pooled stream from an earlier use.
					msField2Stack.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(msField2Stack, instance.Type);
					var __len = (uint)msField2Stack.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, __len);
					// GetBuffer returns the whole backing array, which can be longer than the
					// data, so only __len bytes are copied.
					stream.Write(msField2Stack.GetBuffer(), 0, (int)__len);
				}
			}
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
			// Returns the borrowed stream to the pool for the next Serialize call.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField2Stack);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork.Serialize(ms, instance);
				// ToArray copies only the bytes written, not the spare capacity of the
				// MemoryStream.
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to a temporary array first because the varint length prefix must come before
		/// the body; the result is the layout DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction.RequestTrashUnitsNetwork instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
