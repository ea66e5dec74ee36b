/*
 * Converts a disassemble-equipment response between objects and protobuf wire bytes. The message
 * has a status code, repeated entity updates and an equipment item view as fields 1, 2 and 3, all
 * nested length-delimited messages. The public Deserialize overloads create or take an instance
 * and pass it to one of three readers, which stop at end of stream, at a length prefix read from
 * the stream, or at a byte count the caller gives. Each reader switches on the one-byte key,
 * merges into nested objects already present, appends list items and skips unknown fields.
 * Serialize writes the fields in number order, measuring each nested message in a scratch
 * MemoryStream borrowed from ProtocolParser.Stack and returned at the end.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Equipment
{
	/// <summary>
	/// A new instance has every property null; the readers create EntityUpdates on demand, and
	/// Serialize leaves out anything null.
	/// </summary>
	[global::System.Serializable]
	public class ResponseDisassembleEquipmentItemNetwork : IProtoBuf
	{
		public ResponseDisassembleEquipmentItemNetwork()
		{
		}
			
		/// <summary>
		/// Field 1. A repeat occurrence in the input, or one read into an instance that already has
		/// a value, is merged into the existing object.
		/// </summary>
		public Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Field 2. Each wire entry adds one item, and items already in a reused list are kept.
		/// </summary>
		public List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Field 3. Read through DataIEquipmentItemViewNetwork's length-delimited reader and merged
		/// into the existing value when one is already set.
		/// </summary>
		public Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork EquipmentItem { get; set; }
	
		/// <summary>
		/// Deserializes buffer into this object and returns it; earlier values are merged with the
		/// incoming fields, not cleared by them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork Deserialize(Stream stream)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count first, the framing that SerializeLengthDelimited produces.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork DeserializeLengthDelimited(Stream stream)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller provides the message size, for framing where the length is known outside the
		/// stream.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork DeserializeLength(Stream stream, int length)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork Deserialize(byte[] buffer)
		{
			Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance = new Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Wraps buffer in a MemoryStream so that the end of the array ends the message.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork Deserialize(byte[] buffer, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream is exhausted, so any trailing bytes of other data would be parsed
		/// as fields of this message.
		/// </summary>
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork Deserialize(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			// Lets case 18 add items directly; a list set by the caller stays.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// The cases match whole key bytes: 10, 18 and 26 are (field << 3) | 2 for fields 1
				// to 3. A known field with any other wire type lands in default and is skipped.
				switch(keyByte)
				{
					
					default:
						// Decodes the rest of a possibly multi-byte key. Field 0 is never valid
						// and indicates that the read position has slipped.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						// SkipKey consumes the value according to its wire type, so the next read
						// starts on a key.
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						// When an earlier occurrence already built the item, the new bytes are
						// merged into it rather than replacing it.
						if(instance.EquipmentItem == null)
							instance.EquipmentItem = Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItem);
						continue;
				}
			
			}
			

			
			return instance;
		}
	
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork DeserializeLengthDelimited(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Example: with the stream at 40, a prefix of 300 is encoded as the two varint bytes
			// 0xAC 0x02, so Position becomes 42 and limit 342.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			// Relies on stream.Position, so the stream must support it.
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Reaching end of stream inside the declared length means the input is truncated,
				// so this throws.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch(keyByte)
				{
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.EquipmentItem == null)
							instance.EquipmentItem = Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItem);
						continue;
				}
			
			}
			
			// A nested field that ran past limit leaves Position beyond it, and this check catches
			// that overrun.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork DeserializeLength(Stream stream, int length, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Example: Position 0 and length 25 give limit 25. A length of 0 skips the loop and
			// returns at once.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch(keyByte)
				{
					
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if(fieldId == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.EquipmentItem == null)
							instance.EquipmentItem = Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
						else
							Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItem);
						continue;
				}
			
			}
			
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Null properties and an empty EntityUpdates list produce no output, so an instance with
		/// everything null becomes zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			// Each nested message is serialized into this scratch stream first, because its length
			// must be written before its bytes.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resets the scratch stream so bytes from the previous field do not count toward
				// this one.
				msField.SetLength(0);
				Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// Example: an 8-byte status code yields 10, then 8, then the 8 bytes, ten bytes in
				// total.
				uint keyLength = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, keyLength);
				// GetBuffer exposes the backing array, which can be longer than the data, hence
				// the explicit count.
				stream.Write(msField.GetBuffer(), 0, (int)keyLength);
			}
		
			if(instance.EntityUpdates != null)
			{
				foreach(Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					// Reset for each list item. Each item gets its own key byte 18 and length
					// prefix, which is how repeated messages are encoded.
					msField.SetLength(0);
					Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
					uint keyLength = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, keyLength);
					stream.Write(msField.GetBuffer(), 0, (int)keyLength);
				}
			}
		
			if(instance.EquipmentItem != null)
			{
				// Key 26 is field 3 with wire type 2, and the item is sized the same way as
				// StatusCode.
				stream.WriteByte(26);
				msField.SetLength(0);
				Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.Serialize(msField, instance.EquipmentItem);
				uint keyLength = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, keyLength);
				stream.Write(msField.GetBuffer(), 0, (int)keyLength);
			}
		
			// Gives the scratch stream back to the pool for later Serialize calls.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// MemoryStream.ToArray copies only the bytes written, not the whole backing buffer.
		/// </summary>
		public static byte[] SerializeToBytes(Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to a buffer first, because the body size must be known for the varint prefix,
		/// then writes the prefix and the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Com.Elroria.Warlands.Base.Protocol.Response.Equipment.ResponseDisassembleEquipmentItemNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
