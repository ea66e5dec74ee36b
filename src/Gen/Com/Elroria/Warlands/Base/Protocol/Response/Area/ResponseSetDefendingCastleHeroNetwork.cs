/*
 * Encodes and decodes a protocol-buffer message with four fields: a nested status code, a repeated
 * list of entity updates, an integer hero id and a boolean flag. All three decoders run the same
 * loop, which dispatches on single-byte keys. They differ only in where they stop: at end of
 * stream, at a varint length prefix read first, or at a length the caller gives. Every decoder
 * fills a passed-in instance, so reusing one merges into its StatusCode and appends to its
 * EntityUpdates. Serialize writes the fields in field-number order, using a scratch stream
 * borrowed from ProtocolParser.Stack and pushed back at the end.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[global::System.Serializable]
	public class ResponseSetDefendingCastleHeroNetwork : IProtoBuf
	{		
		public ResponseSetDefendingCastleHeroNetwork()
		{
		}
		
		#region Properties
		
		/// <summary>
		/// Field 1, a nested message; it is written only when non-null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Field 2, written as one length-prefixed entry per element; every decoder creates the
		/// list when it is null, so it is non-null after any decode.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}
		
		/// <summary>
		/// Field 3, a varint that Serialize writes even when it is 0.
		/// </summary>
		public int DefendingHeroId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Field 4, also written every time, including when false.
		/// </summary>
		public bool AutoAssign
		{
			get;
			set;
		}
		
		#endregion
		
		/// <summary>
		/// Decodes into this object rather than a new one, so any entries already in EntityUpdates
		/// stay and the decoded ones are appended after them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static ResponseSetDefendingCastleHeroNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseSetDefendingCastleHeroNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseSetDefendingCastleHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseSetDefendingCastleHeroNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseSetDefendingCastleHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseSetDefendingCastleHeroNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		#region Reflection decoder Deserialize(stream, instance, type)
		public static ResponseSetDefendingCastleHeroNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseSetDefendingCastleHeroNetwork ();
			using (var ms = new MemoryStream (buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Helper to deserialize a buffer into an already existing instance using Deserialize(MemoryStream, TInstance).
		/// </summary>
		public static ResponseSetDefendingCastleHeroNetwork Deserialize(byte[] buffer, ResponseSetDefendingCastleHeroNetwork instance)
		{
			using (var ms = new MemoryStream (buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until ReadByte returns -1, so everything left in the stream is treated as
		/// this one message.
		/// </summary>
		public static ResponseSetDefendingCastleHeroNetwork Deserialize(global::System.IO.Stream stream, ResponseSetDefendingCastleHeroNetwork instance)
		{
			// The list is only created when missing; entries already present are kept, not
			// cleared.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Key 10 is field 1 with wire type 2 (1<<3 | 2 = 10); an existing StatusCode
					// is merged into rather than replaced.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key 18 is field 2 with wire type 2 (2<<3 | 2); each occurrence appends one
					// element, so N keys give N entries.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Key 24 is field 3 as a varint (3<<3 | 0). It is read as 64 bits and cast
					// down, so -1, written as 0xFFFFFFFFFFFFFFFF, comes back as -1.
					case 24:
						instance.DefendingHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AutoAssign = ProtocolParser.ReadBool(stream);
						continue;
					// Unknown fields, and keys longer than one byte, go through ReadKey, which
					// reads the rest of the key so SkipKey can pass over the value.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is not valid in protocol buffers, so a zero here means
						// the bytes are misaligned.
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						// This break exits only the switch, and the while loop goes on to the next
						// key.
						break;
				}
			}
			return instance;		
		}
		#endregion
		
		#region Decoders DeserializeLengthDelimited/Length/Whole(Stream)
		public static ResponseSetDefendingCastleHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseSetDefendingCastleHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint length prefix is turned into an absolute end position, which needs a
			// stream that supports Position.
			long len = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + len;
			while(true)
			{
				// The loop stops exactly at the limit; a position past it means a nested read
				// overran the declared length.
				if (stream.Position >= limit) {
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException ("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the whole-stream decoder, reaching end of stream before the limit means
				// the input is truncated.
				if (keyByte == -1) 
					throw new global::System.IO.EndOfStreamException ();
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
						instance.DefendingHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AutoAssign = ProtocolParser.ReadBool(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}

		/// <summary>
		/// Same loop as the length-delimited decoder, but the byte count comes from the caller and
		/// no prefix is read.
		/// </summary>
		public static ResponseSetDefendingCastleHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseSetDefendingCastleHeroNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit) {
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException ("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1) 
					throw new global::System.IO.EndOfStreamException ();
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
						instance.DefendingHeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.AutoAssign = ProtocolParser.ReadBool(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}

		#endregion

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, ResponseSetDefendingCastleHeroNetwork instance)
		{
			// Each nested message is first written into this scratch stream, so that its length is
			// known before the prefix goes out.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// The scratch stream is reset before each use, so bytes from the previous element
				// are not resent.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the backing array, which can be longer than the data, so only
				// length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}

			if (instance.EntityUpdates != null)
			{
				foreach (var element in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}

			// Written with no default check, so a decoded value of 0 still costs two bytes on the
			// wire.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.DefendingHeroId);

			stream.WriteByte(32);
			ProtocolParser.WriteBool(stream, (bool)instance.AutoAssign);
			// The scratch stream goes back on the shared stack for the next Serialize call.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseSetDefendingCastleHeroNetwork instance)
		{
			using (var ms = new MemoryStream()) 
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseSetDefendingCastleHeroNetwork instance)
		{
			// The message is serialized to an array first so that its byte count can be written as
			// the varint prefix.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}		
	}
	
}
