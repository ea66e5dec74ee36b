/*
 * Reads and writes one transfers-info response in protocol buffer wire format: a nested status
 * code (field 1) and two repeated lists of nested messages, entity updates (field 2) and transfers
 * (field 3). The public entry points all reach one of three parse loops, which stop at end of
 * stream, at the end given by a varint length prefix, or after a caller-given byte count. Every
 * field here is length-delimited. Serialize therefore stages each nested message in a scratch
 * MemoryStream taken from ProtocolParser.Stack to learn its size before writing it, then returns
 * the stream. Deserializing into an existing instance merges rather than clears.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Transfer
{
	/// <summary>
	/// There are no scalar fields, so an instance with a null status code and null or empty lists
	/// serializes to zero bytes.
	/// </summary>
	[Serializable]
	public class ResponseTransfersInfoNetwork:SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, key byte 10. It is omitted on write when null and merged into the existing
		/// object on read.
		/// </summary>
		public DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2, key byte 18; one element is added per occurrence, in wire order.
		/// </summary>
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3, key byte 26 (3 &lt;&lt; 3 | 2). Every deserialize path creates the list if it
		/// is null, so after any read it is non-null, though possibly empty.
		/// </summary>
		public List<DataTransferNetwork> Transfers { get; set; }

		/// <summary>
		/// Merges the buffer into this object, so lists that already hold items keep them and gain
		/// the new ones.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseTransfersInfoNetwork.Deserialize(buffer, this);
		}
		public static ResponseTransfersInfoNetwork Deserialize(Stream stream)
		{
			ResponseTransfersInfoNetwork instance = new ResponseTransfersInfoNetwork ();
			ResponseTransfersInfoNetwork.Deserialize (stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint length prefix, then exactly that many bytes of body.
		/// </summary>
		public static ResponseTransfersInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseTransfersInfoNetwork instance = new ResponseTransfersInfoNetwork ();
			ResponseTransfersInfoNetwork.DeserializeLengthDelimited (stream, instance);
			return instance;
		}
		/// <summary>
		/// For a body whose size the caller already knows, with no prefix in the stream.
		/// </summary>
		public static ResponseTransfersInfoNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseTransfersInfoNetwork instance = new ResponseTransfersInfoNetwork ();
			ResponseTransfersInfoNetwork.DeserializeLength (stream, length, instance);
			return instance;

		}
		/// <summary>
		/// Treats the whole array as one unprefixed message.
		/// </summary>
		public static ResponseTransfersInfoNetwork Deserialize(byte[] buffer)
		{
			ResponseTransfersInfoNetwork instance = new ResponseTransfersInfoNetwork ();
			using (var ms = new MemoryStream (buffer))
				ResponseTransfersInfoNetwork.Deserialize (ms, instance);
			return instance;
		}

		public static ResponseTransfersInfoNetwork Deserialize(byte[] buffer, ResponseTransfersInfoNetwork instance)
		{
			using (var ms = new MemoryStream (buffer))
				ResponseTransfersInfoNetwork.Deserialize (ms, instance);
			return instance;

		}
		/// <summary>
		/// Reads until ReadByte returns -1, so any bytes after this message would be parsed as more
		/// of its fields.
		/// </summary>
		public static ResponseTransfersInfoNetwork Deserialize(Stream stream, ResponseTransfersInfoNetwork instance)
		{
			// Both lists are created before the loop so the repeated-field cases can add to them
			// without null checks.
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			if (instance.Transfers == null)
				instance.Transfers = new List<DataTransferNetwork> ();
			while (true)
			{

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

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
				// Each occurrence of field 3 adds one transfer; repeated entries are not
				// deduplicated.
				case 26:
					instance.Transfers.Add(DataTransferNetwork.DeserializeLengthDelimited(stream));
					continue;
				default:
					// Keys not matched above, including multi-byte keys, are decoded from this
					// byte onward and skipped according to their wire type.
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field == 0)
						throw new ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			return instance;
		}
		public static ResponseTransfersInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseTransfersInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			if (instance.Transfers == null)
				instance.Transfers = new List<DataTransferNetwork> ();
			// The prefix counts the bytes after itself. For example, a prefix of 20 read ending at
			// position 2 gives an end position of 22. Position must be readable.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{

				int keyByte = stream.ReadByte();
				// Data ending before the computed end is an error here.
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
				case 26:
					instance.Transfers.Add(DataTransferNetwork.DeserializeLengthDelimited(stream));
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
			// A Position past the end means a nested message ran over the frame.
			if (stream.Position != length)
				throw new ProtocolBufferException ("Read past max limit");
			return instance;
		}
		public static ResponseTransfersInfoNetwork DeserializeLength(Stream stream, int length, ResponseTransfersInfoNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork> ();
			if (instance.Transfers == null)
				instance.Transfers = new List<DataTransferNetwork> ();
			// Same checks as the prefixed version, with the end computed from the given length.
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
				case 26:
					instance.Transfers.Add(DataTransferNetwork.DeserializeLengthDelimited(stream));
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
		public byte[] ToBytes()
		{
			return ResponseTransfersInfoNetwork.SerializeToBytes (this);
		}
		public static void Serialize(Stream stream, ResponseTransfersInfoNetwork instance)
		{
			// The borrowed scratch stream is reused for every nested message in this call.
			var msField = ProtocolParser.Stack.Pop ();
			if (instance.StatusCode != null)
			{

				stream.WriteByte(10);
				// Only the length is reset, so old bytes beyond it stay in the buffer but are
				// never written.
				msField.SetLength(0);
				DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				// Sizing first lets the varint length come before the body. For example, a 5-byte
				// transfer is written as 26, 5, then the 5 bytes.
				uint msField_size = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, (uint)msField_size);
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
			if (instance.Transfers != null)
			{

				// Transfers come after entity updates, so output is in field-number order; the
				// readers here accept fields in any order.
				foreach(var transfer in instance.Transfers)
				{
					stream.WriteByte(26);
					msField.SetLength(0);
					DataTransferNetwork.Serialize(msField, transfer);
					uint msField_size = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, (uint)msField_size);
					stream.Write(msField.GetBuffer(), 0, (int)msField_size);
				}
			}
			// Pushed back for reuse by later Serialize calls.
			ProtocolParser.Stack.Push (msField);
		}
		public static byte[] SerializeToBytes(ResponseTransfersInfoNetwork instance)
		{
			using (var ms = new MemoryStream ()) {
				ResponseTransfersInfoNetwork.Serialize (ms, instance);
				return ms.ToArray ();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, ResponseTransfersInfoNetwork instance)
		{
			// Serialized to an array first so the byte count is known for the prefix that
			// DeserializeLengthDelimited reads.
			byte[] buffer = ResponseTransfersInfoNetwork.SerializeToBytes (instance);
			ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}
	}
}
