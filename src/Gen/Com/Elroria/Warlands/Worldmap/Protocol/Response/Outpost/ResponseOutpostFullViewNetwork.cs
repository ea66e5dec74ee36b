/*
 * Converts an outpost full-view response to and from the protocol buffer wire format. The message
 * holds an optional status code (field 1), repeated entity updates (field 2) and an optional
 * outpost view (field 3), each a length-delimited nested message. Reading goes through three loops
 * that share the same field handling and differ only in where the message ends: at end of stream,
 * at a length prefix read first, or at a length the caller passes. Writing emits the present
 * fields in field order, and each nested message is staged in a pooled scratch stream to learn its
 * length.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Equipment;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Outpost
{
    /// <summary>
    /// After any read EntityUpdates is non-null. StatusCode and Outpost stay null when their fields
    /// are absent, and null values are skipped on write.
    /// </summary>
    [System.Serializable]
	public class ResponseOutpostFullViewNetwork : IProtoBuf
	{

		public DataStatusCodeNetwork StatusCode { get; set; }
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public DataIOutpostFullViewNetwork Outpost { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			// Reads into this object, so existing nested values are merged and entity updates are
			// appended rather than cleared.
			return Deserialize(buffer, this);
		}

		public static ResponseOutpostFullViewNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseOutpostFullViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseOutpostFullViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseOutpostFullViewNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseOutpostFullViewNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseOutpostFullViewNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseOutpostFullViewNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseOutpostFullViewNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseOutpostFullViewNetwork Deserialize(byte[] buffer, ResponseOutpostFullViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		public static ResponseOutpostFullViewNetwork Deserialize(Stream stream, ResponseOutpostFullViewNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			while (true)
			{
				// A byte of -1 is end of stream and ends this unbounded read normally. Tags 10, 18
				// and 26 are fields 1 to 3 with wire type 2, since tag = (field << 3) | 2.
				int n = stream.ReadByte();
				if(n == -1)
					break;
				switch (n)
				{
					default:
					{
						// Tags not matched below are decoded as keys and their values skipped, so
						// the message can carry fields this class does not know. A key for field 0
						// is malformed and throws.
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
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
						// If an outpost was already read, later occurrences merge into it instead
						// of replacing it.
						if(instance.Outpost == null)
							instance.Outpost = DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream, instance.Outpost);
						continue;
				}
			}


			return instance;
		}

		public static ResponseOutpostFullViewNetwork DeserializeLengthDelimited(Stream stream, ResponseOutpostFullViewNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// Reads the length prefix, then stops at exactly Position + length. Ending beyond that
			// point throws, and running out of data before it throws EndOfStreamException, so the
			// stream must support Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new ProtocolBufferException("Read past max limit");
				}
				int n = stream.ReadByte();
				if(n == -1)
					throw new EndOfStreamException();
				switch (n)
				{
					default:
					{
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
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
						if(instance.Outpost == null)
							instance.Outpost = DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream, instance.Outpost);
						continue;
				}
			}


			return instance;
		}

		public static ResponseOutpostFullViewNetwork DeserializeLength(Stream stream, int length, ResponseOutpostFullViewNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			// The caller-supplied length replaces the prefix. With length 0 the loop exits at once
			// and only the list is initialized.
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new ProtocolBufferException("Read past max limit");
				}
				int n = stream.ReadByte();
				if(n == -1)
					throw new EndOfStreamException();
				switch (n)
				{
					default:
					{
						var key = ProtocolParser.ReadKey((byte)n, stream);
                        if (key.Field == 0)
                        {
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        }
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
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
						if(instance.Outpost == null)
							instance.Outpost = DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							DataIOutpostFullViewNetwork.DeserializeLengthDelimited(stream, instance.Outpost);
						continue;
				}
			}


			return instance;
		}
	
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, ResponseOutpostFullViewNetwork instance)
		{
		 	// The scratch stream is taken from the shared pool and pushed back after the last
		 	// field.
		 	var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The stream's Length, not its buffer size, is the nested message's byte count
				// written as the prefix.
				var data = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, data);
				stream.Write(msField.GetBuffer(), 0, (int)data);
			}
			// Every element is a separate field-2 entry with its own tag and length.
			if(instance.EntityUpdates != null)
				foreach(var element in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, element);
					var data = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, data);
					stream.Write(msField.GetBuffer(), 0, (int)data);
				}
			if (instance.Outpost != null)
			{
				stream.WriteByte(26);
				msField.SetLength(0);
				DataIOutpostFullViewNetwork.Serialize(msField, instance.Outpost);
				var data = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, data);
				stream.Write(msField.GetBuffer(), 0, (int)data);
			}
		    ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseOutpostFullViewNetwork instance)
		{
			using(var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// Returns only the bytes written.
				return stream.ToArray();
			}
		}




		public static void SerializeLengthDelimited(Stream stream, ResponseOutpostFullViewNetwork instance)
		{
			// Serializes to a temporary array first so the total length can be written ahead of
			// the bytes.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
