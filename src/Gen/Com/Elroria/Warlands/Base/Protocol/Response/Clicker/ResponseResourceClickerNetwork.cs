/*
 * Holds a resource-click response, made of an optional status code and a list of entity updates,
 * and converts it to and from protocol buffer wire format using the SilentOrbit ProtocolParser
 * helpers. The three stream readers run the same field loop and differ only in where they stop: at
 * the end of the stream, at the end given by a varint length prefix, or at a length the caller
 * passes in. The byte-array and new-instance overloads wrap these readers, and ToObject and
 * ToBytes connect the IProtoBuf interface to them. Serialize writes each nested message into a
 * borrowed scratch stream first, so that its length can be written ahead of its bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Clicker
{
	
	[global::System.Serializable]
	public class ResponseResourceClickerNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Leaves both properties null. The readers create the EntityUpdates list when it is
		/// missing, and Serialize leaves out a null StatusCode or a null list.
		/// </summary>
		public ResponseResourceClickerNetwork()
		{
		}
		
		/// <summary>
		/// Gets or sets the value of the "statusCode" field
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the value of the "entityUpdates" field
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}
		
		/// <summary>
		/// Reads into this object instead of a new one, so an existing StatusCode is merged with
		/// the decoded one and decoded updates are added to the end of the current EntityUpdates
		/// list.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		
		public static ResponseResourceClickerNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseResourceClickerNetwork instance = new ResponseResourceClickerNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseResourceClickerNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseResourceClickerNetwork instance = new ResponseResourceClickerNetwork();
			ResponseResourceClickerNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseResourceClickerNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseResourceClickerNetwork instance = new ResponseResourceClickerNetwork();
			ResponseResourceClickerNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Wraps the array in a MemoryStream and reads until its end, so the array must hold one
		/// unprefixed message and nothing after it.
		/// </summary>
		public static ResponseResourceClickerNetwork Deserialize(byte[] buffer)
		{
			ResponseResourceClickerNetwork instance = new ResponseResourceClickerNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResourceClickerNetwork Deserialize(byte[] buffer, ResponseResourceClickerNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseResourceClickerNetwork Deserialize(Stream stream, ResponseResourceClickerNetwork instance)
		{
			// The list is created only when it is missing and is never cleared, so reusing an
			// instance keeps the entity updates it already had.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				// In this reader the end of the stream is the normal way to stop, since there is
				// no length that marks where the message ends.
				if (keyByte == -1)
					break;
				
				// Key bytes follow the protobuf tag rule (field number << 3) | wire type. Here 10
				// is field 1 and 18 is field 2, both with wire type 2 (length-delimited). Only
				// single-byte keys can match these cases, and every other key falls through to
				// default.
				switch (keyByte)
				{
					case 10:
						// A second field 1 on the wire is merged into the status code already
						// held, instead of replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						// Each field 2 on the wire adds one update, so the list keeps the order of
						// the wire.
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					default:
						// Unknown fields are decoded as a full key and skipped, so extra fields do
						// not break the read. Field number 0 is never a valid tag, so it aborts
						// the read.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static ResponseResourceClickerNetwork DeserializeLengthDelimited(Stream stream, ResponseResourceClickerNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The varint prefix gives the body size, which is turned into an absolute end
			// position. For example, a prefix of 7 that ends at Position 1 gives an end of 8. This
			// reader needs a stream that supports Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				// Unlike the whole-stream reader, reaching the end of the stream before the end
				// position is an error here.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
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
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// If a nested message reads past the end position, Position is left beyond it, and
			// this check reports that.
			if (stream.Position != length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static ResponseResourceClickerNetwork DeserializeLength(Stream stream, int length, ResponseResourceClickerNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Runs the same loop as DeserializeLengthDelimited, but takes the body size from the
			// caller, so no prefix is read from the stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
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
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, ResponseResourceClickerNetwork instance)
		{
			// Borrows a shared scratch MemoryStream from ProtocolParser.Stack and pushes it back
			// at the end. The nested Serialize calls run while this stream is held.
			var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// The scratch stream is reused, so it is emptied before each field; its Length
				// then counts only this nested message.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// only length bytes are copied. For example, a 3-byte status code is written as
				// 10, 3 and then those 3 bytes.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdates_item in instance.EntityUpdates)
				{
					// Each item gets its own key 18 and its own length prefix, which lets the
					// reader add the items back one at a time.
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdates_item);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseResourceClickerNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes that were written, so the result has no length
				// prefix and can be passed to Deserialize(byte[]).
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, ResponseResourceClickerNetwork instance)
		{
			// The whole body is built first because its length has to be written before it. The
			// result is what DeserializeLengthDelimited reads.
			byte[] buffer = ResponseResourceClickerNetwork.SerializeToBytes(instance);
			uint length = (uint)buffer.Length;
			ProtocolParser.WriteUInt32(stream, length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
