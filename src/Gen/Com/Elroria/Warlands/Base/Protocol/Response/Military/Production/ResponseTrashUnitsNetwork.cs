/*
 * Reads and writes one protobuf message holding a status, a list of entity updates and an area id,
 * using the SilentOrbit ProtocolBuffers runtime. Every Deserialize overload ends in one of three
 * loops that differ only in where the message stops: at the end of the stream, at a length read
 * from the stream, or at a length the caller gives. Each loop dispatches on the key byte, merges
 * nested status data, appends list entries, overwrites the area id and skips unknown fields.
 * Serialize writes fields 1, 2 and 3 in that order, staging each nested message in a pooled
 * scratch stream so its length is known first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production
{
	[global::System.Serializable]
	public class ResponseTrashUnitsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseTrashUnitsNetwork()
		{
		}
			
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		public int AreaId { get; set; }

		/// <summary>
		/// Decodes into this same object rather than a new one, so status data is merged, updates
		/// are appended to any existing list and the area id is overwritten.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseTrashUnitsNetwork Deserialize(Stream stream)
		{
			ResponseTrashUnitsNetwork instance = new ResponseTrashUnitsNetwork();
			Deserialize(stream, instance);
			return instance;
		}
			
		public static ResponseTrashUnitsNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseTrashUnitsNetwork instance = new ResponseTrashUnitsNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseTrashUnitsNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseTrashUnitsNetwork instance = new ResponseTrashUnitsNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseTrashUnitsNetwork Deserialize(byte[] buffer)
		{
			ResponseTrashUnitsNetwork instance = new ResponseTrashUnitsNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseTrashUnitsNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseTrashUnitsNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
			
		/// <summary>
		/// Reads key/value pairs until ReadByte returns -1, so the stream must hold this message
		/// and nothing after it; an empty stream yields default fields and an empty list.
		/// </summary>
		public static ResponseTrashUnitsNetwork Deserialize(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseTrashUnitsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				
			    int keyByte = stream.ReadByte();
			    if (keyByte == -1)
			        break;
			    switch (keyByte)
			    {
				// Key byte 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; a
				// repeated field 1 is merged into the existing status object instead of replacing
				// it.
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				// Key byte 24 is field 3 as a varint; truncating the 64-bit value to int restores
				// negatives, so -1 written as 0xFFFFFFFFFFFFFFFF reads back as -1, and a later
				// occurrence overwrites an earlier one.
				case 24:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				// Other bytes begin a full key, possibly several bytes long, that ReadKey splits
				// into field number and wire type; field 0 never occurs in valid data, and other
				// unknown fields are skipped and dropped on reserializing.
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
                }
            	
			}
			return instance;
		}

		public static ResponseTrashUnitsNetwork DeserializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseTrashUnitsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint byte count plus the current position gives an absolute end offset, so the
			// stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly at the limit ends the message; going past it means a nested
				// field claimed more bytes than the prefix allowed.
				if (stream.Position >= limit)
			    {
			        if (stream.Position == limit)
			            break;
					throw new ProtocolBufferException("Read past max limit");
			    }
				
			    int keyByte = stream.ReadByte();
			    if (keyByte == -1)
					throw new EndOfStreamException();
			    switch (keyByte)
			    {
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
                }
            	
			}
		return instance;
		}

		public static ResponseTrashUnitsNetwork DeserializeLength(Stream stream, int length, ResponseTrashUnitsNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the byte count here instead of it being read from the stream.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
			    {
			        if (stream.Position == limit)
			            break;
					throw new ProtocolBufferException("Read past max limit");
			    }
				
			    int keyByte = stream.ReadByte();
			    if (keyByte == -1)
					throw new EndOfStreamException();
			    switch (keyByte)
			    {
				case 10:{
						
					if(instance.StatusCode == null)
						instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
					else
						Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
					continue;
 }
				case 18:
					instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					switch (key.Field)
					{
						case 0:
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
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
		/// Each nested message is written into the pooled scratch stream first, then its length is
		/// written as a varint prefix, then its bytes are copied.
		/// </summary>
		public static void Serialize(Stream stream, ResponseTrashUnitsNetwork instance)
		{
			var ms = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
					
				// GetBuffer returns the underlying array, which can be longer than the data, so
				// only lengthRequest bytes are copied; SetLength(0) clears the previous contents
				// first.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint lengthRequest = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, (uint)lengthRequest);
				stream.Write(ms.GetBuffer(), 0, (int)lengthRequest);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entryRequest in instance.EntityUpdates)
				{
				    stream.WriteByte(18);
				    ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entryRequest);
					uint lengthRequest = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, (uint)lengthRequest);
					stream.Write(ms.GetBuffer(), 0, (int)lengthRequest);
				}
			}
				// The area id is always written, even when zero, after the int is sign-extended to
				// ulong.
				stream.WriteByte(24);
					
				ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

				ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseTrashUnitsNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes to an array first because the length prefix has to be known before the body
		/// is written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production.ResponseTrashUnitsNetwork instance)
		{
			byte[] protoBytes = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
	
}
