/*
 * Converts a response message holding a status code, a list of entity updates and an equipment
 * outfit view between object form and protocol buffer wire bytes. Every Deserialize overload, and
 * ToObject, fills an instance through one of three key-dispatch loops. The loops differ only in
 * where reading stops: at end of stream, after a varint length prefix, or after a length the
 * caller gives. Serialize writes each present field as a tag byte, a varint length and the nested
 * message bytes, using a scratch MemoryStream popped from ProtocolParser.Stack and pushed back
 * afterwards.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[global::System.Serializable]
	public class ResponseSetHeroEquipmentOutfitActiveNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf 
	{
		public ResponseSetHeroEquipmentOutfitActiveNetwork()
		{
		}

		/// <summary>
		/// Field 1, tag byte 10 (0x0a); stays null when absent from the input and is omitted on
		/// output while null.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated, tag byte 18 (0x12). Each deserialize path creates an empty list here
		/// if it is null, so after reading it is non-null even when the input had no entries;
		/// reading into an instance that already holds entries appends to them.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3, tag byte 26 (0x1a); read and written the same way as StatusCode.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork EquipmentOutfitView { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			// Parses into this instance rather than a new one, so fields already set are merged or
			// appended to, not cleared first.
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until the stream reports end, so the stream must hold only this message; any bytes
		/// after it would be parsed as more fields.
		/// </summary>
		public static ResponseSetHeroEquipmentOutfitActiveNetwork Deserialize(Stream stream)
		{
			ResponseSetHeroEquipmentOutfitActiveNetwork instance = new ResponseSetHeroEquipmentOutfitActiveNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message and stops after that many bytes, leaving
		/// the stream at whatever follows.
		/// </summary>
		public static ResponseSetHeroEquipmentOutfitActiveNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseSetHeroEquipmentOutfitActiveNetwork instance = new ResponseSetHeroEquipmentOutfitActiveNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Same bounded read as the prefixed form, but the byte count comes from the caller instead
		/// of the stream.
		/// </summary>
		public static ResponseSetHeroEquipmentOutfitActiveNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseSetHeroEquipmentOutfitActiveNetwork instance = new ResponseSetHeroEquipmentOutfitActiveNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseSetHeroEquipmentOutfitActiveNetwork Deserialize(byte[] buffer)
		{
			ResponseSetHeroEquipmentOutfitActiveNetwork instance = new ResponseSetHeroEquipmentOutfitActiveNetwork();
			// The MemoryStream is disposed as soon as parsing ends; the returned instance holds no
			// reference to it.
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseSetHeroEquipmentOutfitActiveNetwork Deserialize(byte[] buffer, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Every key here is one byte because fields 1 to 3 with wire type 2 (length-delimited)
		/// encode as (field &lt;&lt; 3) | 2, giving 10, 18 and 26; any other first byte goes to the
		/// generic path.
		/// </summary>
		public static ResponseSetHeroEquipmentOutfitActiveNetwork Deserialize(Stream stream, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// Created before the loop so case 18 can Add without a null check.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				// End of stream is the only way out of this loop, because there is no length to
				// stop at.
				if(keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						// A second StatusCode field passes the existing object to the nested
						// reader instead of replacing it.
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Each occurrence adds one entry, so the list keeps wire order.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if (instance.EquipmentOutfitView == null)
							instance.EquipmentOutfitView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentOutfitView);
						continue;
					default:
						// An unknown key can span several bytes, so ReadKey continues from the
						// byte already consumed. Field number 0 is invalid in protocol buffers, so
						// it means the stream is misaligned.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						// Skipping by wire type lets a message that carries fields unknown here
						// still parse.
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
						
			return instance;
		}

		public static ResponseSetHeroEquipmentOutfitActiveNetwork DeserializeLengthDelimited(Stream stream, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// limit becomes an absolute position. For example, a prefix of 20 read when Position
			// is then 7 gives a limit of 27.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside a declared length, reaching end of stream means the data was cut short,
				// so this throws instead of returning a partial message.
				if (keyByte == -1)
					throw new EndOfStreamException();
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
					case 26:
						if (instance.EquipmentOutfitView == null)
							instance.EquipmentOutfitView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentOutfitView);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A nested field whose own length runs past this message's end leaves Position beyond
			// limit. The loop alone would exit quietly, so this check reports it as an error.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static ResponseSetHeroEquipmentOutfitActiveNetwork DeserializeLength(Stream stream, int length, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller's length is added to the current position to give the absolute stop
			// point.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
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
					case 26:
						if (instance.EquipmentOutfitView == null)
							instance.EquipmentOutfitView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentOutfitView);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if( field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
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
		
		public static void Serialize(Stream stream, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// A nested message's byte length must be written before its bytes, so each one is
			// first serialized into this scratch stream; the stream is pushed back at the end for
			// reuse.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				// 0x0a is field 1 with wire type 2, matching case 10 in the readers.
				stream.WriteByte(0xa);
				// The scratch stream is shared by every field, so it is emptied before each nested
				// write.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// only length bytes are copied. A status that serializes to 5 bytes is written as
				// 0x0a, 0x05 and those 5 bytes.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var i in instance.EntityUpdates)
				{
					// Each entry gets its own tag, length and body. An empty list writes nothing
					// and reads back as an empty list.
					stream.WriteByte(0x12);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.EquipmentOutfitView != null)
			{
				// 0x1a is field 3, matching case 26 in the readers.
				stream.WriteByte(0x1a);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.Serialize(msField, instance.EquipmentOutfitView);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray copies only the bytes actually written, unlike GetBuffer.
				return stream.ToArray();
			}
		}
        
		public static void SerializeLengthDelimited(Stream stream, ResponseSetHeroEquipmentOutfitActiveNetwork instance)
		{
			// The whole message is serialized first so that its total length is known for the
			// varint prefix that DeserializeLengthDelimited reads back.
			var data = ResponseSetHeroEquipmentOutfitActiveNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
