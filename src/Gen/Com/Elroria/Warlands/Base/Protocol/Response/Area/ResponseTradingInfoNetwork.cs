/*
 * Reads and writes one trading-info response in protocol buffer wire format: a nested status code
 * (field 1), repeated entity updates (field 2) and four int values (fields 3 to 6). Every public
 * deserialize entry point ends in one of three parse loops, which differ only in where they stop:
 * at end of stream, at an end given by a varint length prefix read first, or after a caller-given
 * byte count. Serialize writes the fields in field-number order. It stages each nested message in
 * a scratch MemoryStream borrowed from ProtocolParser.Stack, so the message's length can be
 * written before its bytes. SerializeLengthDelimited writes the length prefix that
 * DeserializeLengthDelimited reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	/// <summary>
	/// Reading into an existing instance merges rather than clears: the status code is updated in
	/// place, entity updates are appended to the existing list, and each int field keeps the last
	/// value read.
	/// </summary>
	[Serializable]
	public class ResponseTradingInfoNetwork:SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, key byte 10. It is left out of the output when null, and stays null after
		/// reading if the input had no field 1.
		/// </summary>
		public DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2, key byte 18, written as one length-delimited message per element. Null and
		/// empty lists both write nothing, and every deserialize path replaces null with an empty
		/// list.
		/// </summary>
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Fields 3 to 6 (key bytes 24, 32, 40, 48) are varints written even when zero, so each
		/// costs at least two bytes.
		/// </summary>
		public int SendingTime { get; set; }

		public int SecondsUntilMainKingdomIsFree { get; set; }

		public int SecondsUntilIceKingdomIsFree { get; set; }

		public int SecondsUntilSwampKingdomIsFree { get; set; }


		/// <summary>
		/// Fills this object in place from a whole buffer, so earlier contents are merged with the
		/// new data, not cleared.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseTradingInfoNetwork.Deserialize(buffer, this);
		}
		public static ResponseTradingInfoNetwork Deserialize(Stream stream)
		{
			ResponseTradingInfoNetwork instance = new ResponseTradingInfoNetwork ();
			ResponseTradingInfoNetwork.Deserialize (stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message body, as written by
		/// SerializeLengthDelimited.
		/// </summary>
		public static ResponseTradingInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseTradingInfoNetwork instance = new ResponseTradingInfoNetwork ();
			ResponseTradingInfoNetwork.DeserializeLengthDelimited (stream, instance);
			return instance;
		}
		/// <summary>
		/// Reads exactly length bytes from the current position. Use it when the message size is
		/// already known from an outer frame.
		/// </summary>
		public static ResponseTradingInfoNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseTradingInfoNetwork instance = new ResponseTradingInfoNetwork ();
			ResponseTradingInfoNetwork.DeserializeLength (stream, length, instance);
			return instance;

		}
		/// <summary>
		/// The whole array is one message with no length prefix; reading stops at the array's end.
		/// </summary>
		public static ResponseTradingInfoNetwork Deserialize(byte[] buffer)
		{
			ResponseTradingInfoNetwork instance = new ResponseTradingInfoNetwork ();
			using (var ms = new MemoryStream (buffer))
				ResponseTradingInfoNetwork.Deserialize (ms, instance);
			return instance;
		}

		public static ResponseTradingInfoNetwork Deserialize(byte[] buffer, ResponseTradingInfoNetwork instance)
		{
			using (var ms = new MemoryStream (buffer))
				ResponseTradingInfoNetwork.Deserialize (ms, instance);
			return instance;

		}
		/// <summary>
		/// Reads key/value pairs until the stream ends, so the stream must hold this message and
		/// nothing after it.
		/// </summary>
		public static ResponseTradingInfoNetwork Deserialize(Stream stream, ResponseTradingInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			while (true)
			{

				// A clean end of stream between fields is the only normal exit from this loop.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// A single key byte is (field number << 3) | wire type. For example, 10 is field 1
				// with wire type 2 (length-delimited) and 24 is field 3 with wire type 0 (varint).
				switch (keyByte)
				{
				case 10:
					// A repeated field 1 is merged into the existing status code instead of
					// replacing it.
					if (instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited (stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited (stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					// The varint is read as 64 bits and only the low 32 bits are kept, which
					// undoes the sign extension Serialize applies to negative values.
					instance.SendingTime = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 32:
					instance.SecondsUntilMainKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 40:
					instance.SecondsUntilIceKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 48:
					instance.SecondsUntilSwampKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				default:
					// Any other key, including one too large for a single byte, is decoded here
					// from the byte already read plus any further key bytes.
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					// Field number 0 cannot appear in valid data, so it signals a corrupt or
					// misaligned stream.
					if (field == 0)
						throw new ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					// Unknown fields are skipped according to their wire type, so data with extra
					// fields still loads.
					ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			return instance;
		}
		public static ResponseTradingInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseTradingInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			// The prefix is a byte count that starts after the prefix itself. Adding Position
			// turns it into an absolute end: a prefix of 7 read ending at position 3 gives an end
			// of 10. The stream must support Position.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{

				int keyByte = stream.ReadByte();
				// Here, running out of data before the computed end is an error, unlike in the
				// unbounded loop.
				if (keyByte == -1)
					throw new EndOfStreamException ();

				switch (keyByte)
				{
				case 10:
					if (instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited (stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited (stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.SendingTime = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 32:
					instance.SecondsUntilMainKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 40:
					instance.SecondsUntilIceKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 48:
					instance.SecondsUntilSwampKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0)
						throw new ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			// A nested read that crossed the end leaves Position beyond it; this check turns that
			// into an exception.
			if (stream.Position != length)
				throw new ProtocolBufferException ("Read past max limit");
			return instance;
		}
		public static ResponseTradingInfoNetwork DeserializeLength(Stream stream, int length, ResponseTradingInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			// Same bounded loop as DeserializeLengthDelimited, but the length is supplied by the
			// caller and no prefix is read.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException ();

				switch (keyByte)
				{
				case 10:
					if (instance.StatusCode == null)
						instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited (stream);
					else
						DataStatusCodeNetwork.DeserializeLengthDelimited (stream, instance.StatusCode);
					continue;
				case 18:
					instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					continue;
				case 24:
					instance.SendingTime = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 32:
					instance.SecondsUntilMainKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 40:
					instance.SecondsUntilIceKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				case 48:
					instance.SecondsUntilSwampKingdomIsFree = unchecked((int)ProtocolParser.ReadUInt64 (stream));
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0)
						throw new ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			if (stream.Position != limit)
				throw new ProtocolBufferException ("Read past max limit");
			return instance;
		}
		/// <summary>
		/// Returns a new array holding the message without a length prefix.
		/// </summary>
		public byte[] ToBytes()
		{
			return ResponseTradingInfoNetwork.SerializeToBytes (this);
		}
		public static void Serialize(Stream stream, ResponseTradingInfoNetwork instance)
		{
			// One scratch stream is borrowed from the shared pool for all nested messages and
			// pushed back at the end.
			var msField = ProtocolParser.Stack.Pop ();
			if (instance.StatusCode != null)
			{

				stream.WriteByte(10);
				// Clearing before each nested message keeps the previous one's bytes out; only the
				// length is reset and the buffer is kept.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// The nested message is written in full first so its size can go ahead of it as a
				// varint. For example, a 3-byte status code is written as 10, 3, then the 3 bytes.
				uint msField_size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, (uint)msField_size);
				// GetBuffer exposes the whole internal array, which can be longer than the data,
				// so only msField_size bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)msField_size);
			}
			if (instance.EntityUpdates != null)
			{

				foreach(var entity in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					DataEntityUpdateNetwork.Serialize(msField, entity);
					uint msField_size = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, (uint)msField_size);
					stream.Write(msField.GetBuffer(), 0, (int)msField_size);
				}
			}

			// The int fields are written unconditionally, after the nested ones, in ascending
			// field order.
			stream.WriteByte(24);
			// Casting int to ulong sign-extends, so a negative value such as -1 becomes a ten-byte
			// varint. Reading keeps the low 32 bits and gets -1 back.
			ProtocolParser.WriteUInt64 (stream, (ulong)instance.SendingTime);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64 (stream, (ulong)instance.SecondsUntilMainKingdomIsFree);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64 (stream, (ulong)instance.SecondsUntilIceKingdomIsFree);
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64 (stream, (ulong)instance.SecondsUntilSwampKingdomIsFree);
			// Returns the scratch stream to the pool for later Serialize calls.
			ProtocolParser.Stack.Push (msField);
		}
		public static byte[] SerializeToBytes(ResponseTradingInfoNetwork instance)
		{
			using (var ms = new MemoryStream ()) {
				ResponseTradingInfoNetwork.Serialize (ms, instance);
				// ToArray copies only the bytes actually written.
				return ms.ToArray ();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, ResponseTradingInfoNetwork instance)
		{
			// The message is serialized into a separate array first, because its byte count must
			// be known before the length prefix can be written.
			byte[] buffer = ResponseTradingInfoNetwork.SerializeToBytes (instance);
			ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}
	}
}
