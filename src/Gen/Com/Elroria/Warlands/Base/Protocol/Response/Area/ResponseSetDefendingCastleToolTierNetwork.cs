/*
 * Encodes and decodes a protocol-buffer message with two fields: a nested status code and a
 * repeated list of entity updates. All three decoders share one key loop and differ only in their
 * stopping rule: end of stream, a leading varint length, or a caller-supplied length. Keys for any
 * other field are skipped rather than rejected, so bytes carrying extra varint fields still decode
 * here. Serialization writes the status code and then each list element, each with its own length
 * prefix, through a borrowed scratch stream.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[global::System.Serializable]
	public class ResponseSetDefendingCastleToolTierNetwork : IProtoBuf
	{		
		public ResponseSetDefendingCastleToolTierNetwork()
		{
		}
		
		#region Properties
		
		/// <summary>
		/// Field 1; it is left out of the output when null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Field 2, repeated; it is null on a new instance until a decoder creates it or the caller
		/// sets it.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}
		
		#endregion
		
		/// <summary>
		/// Fills this object in place, so its list is appended to, not replaced.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		public static ResponseSetDefendingCastleToolTierNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseSetDefendingCastleToolTierNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseSetDefendingCastleToolTierNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseSetDefendingCastleToolTierNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseSetDefendingCastleToolTierNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseSetDefendingCastleToolTierNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		#region Reflection decoder Deserialize(stream, instance, type)
		/// <summary>
		/// Wraps the array in a MemoryStream and decodes the whole buffer as one message into a
		/// fresh instance.
		/// </summary>
		public static ResponseSetDefendingCastleToolTierNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseSetDefendingCastleToolTierNetwork ();
			using (var ms = new MemoryStream (buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Helper to deserialize a buffer into an already existing instance using Deserialize(MemoryStream, TInstance).
		/// </summary>
		public static ResponseSetDefendingCastleToolTierNetwork Deserialize(byte[] buffer, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			using (var ms = new MemoryStream (buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Ends cleanly only when ReadByte returns -1, so no length is needed, but any trailing
		/// bytes are read as more fields.
		/// </summary>
		public static ResponseSetDefendingCastleToolTierNetwork Deserialize(global::System.IO.Stream stream, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			// Created only when null; earlier entries stay ahead of the newly decoded ones.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					
					// Key 10 = field 1 << 3 | wire type 2; a second occurrence merges into the
					// same StatusCode object.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key 18 = field 2 << 3 | wire type 2; every occurrence adds exactly one
					// element.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Any other key, including varint keys such as 24 or 32, is read in full and
					// skipped.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// A zero field number cannot be valid, so decoding stops with an exception
						// instead of skipping.
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;		
		}
		#endregion
		
		#region Decoders DeserializeLengthDelimited/Length/Whole(Stream)
		public static ResponseSetDefendingCastleToolTierNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix gives the message size; adding the current position gives the absolute
			// offset where decoding must stop.
			long len = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + len;
			while(true)
			{
				// Equality is the only normal exit; overshooting the limit means a nested length
				// ran past this message.
				if (stream.Position >= limit) {
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException ("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// End of stream inside the declared length is treated as truncated input.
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

		public static ResponseSetDefendingCastleToolTierNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the length, so no prefix is consumed; for example, length 0
			// returns at once with nothing read.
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
		public static void Serialize(global::System.IO.Stream stream, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			// The scratch stream is popped from the shared stack so each nested message can be
			// measured before it is written.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncating to 0 keeps the buffer but drops the old contents, so only this
				// message's bytes are counted.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// Only the first length bytes of the possibly larger backing array are valid.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}

			// A null list and an empty list both write nothing for field 2.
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
			// Pushed back so later Serialize calls can reuse the same stream.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseSetDefendingCastleToolTierNetwork instance)
		{
			using (var ms = new MemoryStream()) 
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseSetDefendingCastleToolTierNetwork instance)
		{
			// Serializing to an array first gives the byte count for the varint prefix, at the
			// cost of one extra copy.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}		
	}
	
}
