/*
 * Carries the result of a tax collection: a status, entity updates and two integer values. It
 * converts this result between objects and protobuf bytes using the SilentOrbit runtime. Each
 * reader walks key bytes until its stopping point, which is the end of the stream, a varint length
 * prefix, or a length the caller gives. Nested messages are delegated to their own types, and
 * unknown fields are skipped. Serialize writes known fields in field-number order, staging nested
 * messages in a pooled buffer to learn their lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Tax
{
	[Serializable]
	public class ResponseCollectTaxesNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, optional; when null it is left out of the output entirely.
		/// </summary>
		public  Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated; decoding appends, so reusing an instance accumulates entries from
		/// earlier reads.
		/// </summary>
		public  List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// CollectedCoins and TaxCollectionTimeDelta are fields 3 and 4, sent as varints and always
		/// emitted, with zero written as a one-byte varint.
		/// </summary>
		public  int CollectedCoins { get; set; }
		public  int TaxCollectionTimeDelta { get; set; }
		/// <summary>
		/// Merges the buffer's contents into this existing object instead of creating a new one.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork Deserialize(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		/// <summary>
		/// Reads a varint byte count first, then exactly that many bytes of body.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Takes the body length from the caller; the stream holds no prefix.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork Deserialize(byte[] buffer)
		{
			var instance = new Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Top-level reader: only ReadByte returning -1 ends the loop, so the stream must contain
		/// nothing but this message. The list is created up front so the field 2 case can add to it
		/// directly.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Single-byte keys are (field << 3) | wire type. For example, 10 and 18 are fields
				// 1 and 2 as length-delimited messages, and 24 and 32 are fields 3 and 4 as
				// varints.
				switch (keyByte)
				{
					case 10:
						// Repeated occurrences of field 1 merge into the status already present.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// Reads 64 bits and keeps the low 32. For example, a coin count of 300
						// arrives as the varint bytes 0xAC 0x02 and becomes 300.
						instance.CollectedCoins = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.TaxCollectionTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Keys outside the cases above are decoded fully, which handles multi-byte keys. A
				// field number of 0 marks the data as corrupt, and any other unrecognised field is
				// skipped by its wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is the position right after the prefix plus the body size it states.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Stopping exactly at the limit is the normal end. Overshooting means a nested
				// read ran past this message's bounds, and it throws.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of bytes before the limit is treated as truncation.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
					case 24:
						instance.CollectedCoins = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.TaxCollectionTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork DeserializeLength(Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Only the limit is set here, measured from where the stream currently stands.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
					case 24:
						instance.CollectedCoins = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.TaxCollectionTimeDelta = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			// Borrows a scratch MemoryStream from the parser's pool and reuses it for each nested
			// message. It is returned once the scalar fields are written.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
			stream.WriteByte(10);
			// The scratch stream is emptied before each nested message so earlier bytes do not
			// leak into its length.
			msField.SetLength(0);
			Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
			uint Length = (uint)msField.Length;
			ProtocolParser.WriteUInt32(stream, Length);
			// Only the first Length bytes of the backing array are valid, since GetBuffer can
			// return spare capacity beyond them.
			stream.Write(msField.GetBuffer(), 0, (int)Length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint Length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Length);
					stream.Write(msField.GetBuffer(), 0, (int)Length);
				}
			}

			stream.WriteByte(24);
			// A negative int becomes a sign-extended ulong here and takes ten varint bytes. The
			// reader truncates it back to the same int.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CollectedCoins);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TaxCollectionTimeDelta);
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The whole message is rendered to an array first so its size can precede it as a varint.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Response.Tax.ResponseCollectTaxesNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
