/*
 * Reads and writes an area full-info response in protocol buffer wire format. Field 1 is an
 * embedded status code, field 2 repeats entity updates and field 3 repeats area full-data views,
 * all of them length-delimited. The three stream readers share one field switch and differ only in
 * where they stop: at end of stream, after a varint length prefix, or after a length the caller
 * gives. The byte[] and Stream helpers create or reuse an instance and hand off to those readers.
 * Serialize writes each present field in field-number order, buffering every embedded message in a
 * pooled MemoryStream so its length can come before its bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	/// <summary>
	/// The lists and StatusCode stay null until a reader runs; every reader turns null lists into
	/// empty ones, so after reading the lists are never null.
	/// </summary>
	[System.Serializable]
	public class ResponseAreasFullInfoNetwork : IProtoBuf
	{
		public DataStatusCodeNetwork StatusCode { get; set; }
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public List<DataIAreaFullDataViewNetwork> Areas { get; set; }
		/// <summary>
		/// Decodes into this same object, so lists that already hold entries are appended to rather
		/// than replaced, and an existing StatusCode is merged into.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer){
		return Deserialize(buffer, this);
		}
		public static ResponseAreasFullInfoNetwork Deserialize(Stream stream)
		{
			ResponseAreasFullInfoNetwork instance = new ResponseAreasFullInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		public static ResponseAreasFullInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseAreasFullInfoNetwork instance = new ResponseAreasFullInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static ResponseAreasFullInfoNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseAreasFullInfoNetwork instance = new ResponseAreasFullInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static ResponseAreasFullInfoNetwork Deserialize(byte[] buffer)
		{
			ResponseAreasFullInfoNetwork instance = new ResponseAreasFullInfoNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static ResponseAreasFullInfoNetwork Deserialize(byte[] buffer, ResponseAreasFullInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads key/value pairs until ReadByte reports end of stream, so the stream must hold
		/// exactly this one message and nothing after it.
		/// </summary>
		public static ResponseAreasFullInfoNetwork Deserialize(Stream stream, ResponseAreasFullInfoNetwork instance)
		{
			// Null lists become empty ones so the repeated cases below can call Add without
			// checks; existing entries are kept.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Areas == null)
				instance.Areas = new List<DataIAreaFullDataViewNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key byte 10 is (field 1 << 3) | wire type 2; a second occurrence is merged
					// into the existing status object instead of replacing it.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// 18 is field 2 with wire type 2, and each occurrence appends one entity
					// update.
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 26 is field 3 with wire type 2, and each occurrence appends one area view.
					case 26:
						instance.Areas.Add(DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Keys not matched above, including multi-byte keys for field numbers 16 and
					// up, are decoded starting from this first byte and skipped by wire type, so
					// unknown fields are ignored; field number 0 cannot occur in valid data.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Reads a varint length first and must stop exactly that many bytes later, so the stream's
		/// Position has to be readable.
		/// </summary>
		public static ResponseAreasFullInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseAreasFullInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Areas == null)
				instance.Areas = new List<DataIAreaFullDataViewNetwork>();
			// For example, a prefix of 5 that ends at position 20 gives a limit of 25.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Landing past the limit means a field overran the declared length and is
				// rejected; reaching end of stream before the limit throws rather than ending
				// quietly.
				if(stream.Position >= limit) {
					if(stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Areas.Add(DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Works like the length-delimited reader, except that the caller supplies the length, so
		/// no prefix is read.
		/// </summary>
		public static ResponseAreasFullInfoNetwork DeserializeLength(Stream stream, int length, ResponseAreasFullInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			if(instance.Areas == null)
				instance.Areas = new List<DataIAreaFullDataViewNetwork>();
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit) {
					if(stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						instance.Areas.Add(DataIAreaFullDataViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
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
		/// Takes a MemoryStream from the shared ProtocolParser.Stack pool and returns it at the
		/// end. Each embedded message is written into that buffer first, so its byte count is known
		/// before the key and length are emitted.
		/// </summary>
		public static void Serialize(Stream stream, ResponseAreasFullInfoNetwork instance)
		{
			MemoryStream _memStream = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(0xa);
				// Setting the length to 0 reuses the pooled buffer; GetBuffer can still hold stale
				// bytes beyond Length, which is why only _size bytes are copied.
				_memStream.SetLength(0);
				DataStatusCodeNetwork.Serialize(_memStream, instance.StatusCode);
				uint _size = (uint)_memStream.Length;
				ProtocolParser.WriteUInt32(stream, _size);
				stream.Write(_memStream.GetBuffer(), 0, (int)_size);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element is written as a separate field 2 entry with its own key byte 0x12
				// and length prefix.
				foreach(DataEntityUpdateNetwork _entityUpdate in instance.EntityUpdates)
				{
					stream.WriteByte(0x12);
					_memStream.SetLength(0);
					DataEntityUpdateNetwork.Serialize(_memStream, _entityUpdate);
					uint _size = (uint)_memStream.Length;
					ProtocolParser.WriteUInt32(stream, _size);
					stream.Write(_memStream.GetBuffer(), 0, (int)_size);
				}
			}
			if(instance.Areas != null)
			{
				// Areas are written the same way, with key 0x1a for field 3.
				foreach(DataIAreaFullDataViewNetwork _area in instance.Areas)
				{
					stream.WriteByte(0x1a);
					_memStream.SetLength(0);
					DataIAreaFullDataViewNetwork.Serialize(_memStream, _area);
					uint _size = (uint)_memStream.Length;
					ProtocolParser.WriteUInt32(stream, _size);
					stream.Write(_memStream.GetBuffer(), 0, (int)_size);
				}
			}
				ProtocolParser.Stack.Push(_memStream);
		}
		public static byte[] SerializeToBytes(ResponseAreasFullInfoNetwork instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, into an array of exact size.
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Writes the body length as a varint and then the body; a 3-byte body, for example,
		/// becomes 0x03 followed by those 3 bytes, which DeserializeLengthDelimited reads back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseAreasFullInfoNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
