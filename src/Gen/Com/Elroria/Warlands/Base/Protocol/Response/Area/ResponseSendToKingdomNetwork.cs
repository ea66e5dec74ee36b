/*
 * Converts a kingdom-send response between objects and the protocol-buffer wire format. The
 * response holds a status code, a list of entity updates and a transfer record, and each is stored
 * as a length-delimited nested message. The static Deserialize overloads all lead into three
 * reading loops that differ only in where they stop: at the end of the stream, at a length prefix
 * read from the stream, or at a length given by the caller. Each loop maps key bytes 10, 18 and 26
 * to fields 1, 2 and 3 and skips any other field. Serialize writes the fields in that order
 * through a scratch stream borrowed from ProtocolParser.Stack, and the byte-array and
 * length-delimited helpers wrap it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[Serializable]
	public class ResponseSendToKingdomNetwork : IProtoBuf
	{
		public ResponseSendToKingdomNetwork()
		{
		}

		#region Properties

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}

		/// <summary>
		/// Repeated field 2. The deserializers create an empty list when this is null and then
		/// append to it, so it is never null after a deserialize call returns.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

		public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork Transfer
		{
			get;
			set;
		}

		#endregion

		#region Standard IProtoBuf implementation

		/// <summary>
		/// Decodes into this same instance rather than a new one. StatusCode and Transfer, if
		/// already set, are merged in place, and decoded entity updates are appended to the
		/// existing list.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseSendToKingdomNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseSendToKingdomNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseSendToKingdomNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseSendToKingdomNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseSendToKingdomNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseSendToKingdomNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseSendToKingdomNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseSendToKingdomNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseSendToKingdomNetwork Deserialize(byte[] buffer, ResponseSendToKingdomNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends, so the stream should hold exactly one message. Reaching the
		/// end between fields returns normally, and any field that never appeared stays null.
		/// </summary>
		public static ResponseSendToKingdomNetwork Deserialize(Stream stream, ResponseSendToKingdomNetwork instance)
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
					// A protobuf key is the field number shifted left three bits, or'ed with the
					// wire type, so 1<<3 | 2 = 10 is field 1, length-delimited. A second
					// occurrence is merged into the existing StatusCode instead of replacing it.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// 18 = 2<<3 | 2. Each occurrence adds one element, so the list keeps the order
					// of the stream.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Transfer == null)
							instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
						continue;
				}

				// Keys not matched above are decoded in full here and their payload is skipped, so
				// unknown fields are tolerated. This includes keys for field numbers above 15,
				// which take more than one byte. Field 0 is never valid in protobuf and means the
				// input is corrupt.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseSendToKingdomNetwork DeserializeLengthDelimited(Stream stream, ResponseSendToKingdomNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The length prefix bounds this message. For example, a prefix of 20 read when
			// Position ends at 3 gives a limit of 23. This relies on stream.Position, so the
			// stream must support it.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;

			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside a bounded message, running out of data is an error rather than a normal
				// end.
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
					case 26:
						if(instance.Transfer == null)
							instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			// A nested field whose declared length runs past the limit leaves Position beyond it.
			// This check turns that overrun into an exception.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Works like the length-delimited reader, but the caller supplies the byte count, so no
		/// prefix is consumed before the first key.
		/// </summary>
		public static ResponseSendToKingdomNetwork DeserializeLength(Stream stream, int length, ResponseSendToKingdomNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(stream.Position < limit)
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
					case 26:
						if(instance.Transfer == null)
							instance.Transfer = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.DeserializeLengthDelimited(stream, instance.Transfer);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, ResponseSendToKingdomNetwork instance)
		{
			// Each nested message is first written into this scratch stream so that its length is
			// known before the key and length prefix go out. The stream is pushed back onto the
			// stack at the end for reuse.
			var ms = ProtocolParser.Stack.Pop();

			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncating keeps the previous field's bytes out of this payload.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint keyStatusCode = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, keyStatusCode);
				// GetBuffer exposes the whole internal array, which can be longer than the data,
				// so the write is capped at the measured length. For example, a StatusCode that
				// serializes to 5 bytes emits 10, then the length 5, then those 5 bytes.
				stream.Write(ms.GetBuffer(), 0, (int)keyStatusCode);
			}
			// A null or empty list writes nothing, and reading that back yields an empty list
			// rather than null.
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdateNetwork in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entityUpdateNetwork);
					uint keyentityUpdateNetwork = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, keyentityUpdateNetwork);
					stream.Write(ms.GetBuffer(), 0, (int)keyentityUpdateNetwork);
				}
			}
			if (instance.Transfer != null)
			{
				stream.WriteByte(26);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.DataTransferNetwork.Serialize(ms, instance.Transfer);
				uint keyTransfer = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, keyTransfer);
				stream.Write(ms.GetBuffer(), 0, (int)keyTransfer);
			}
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(ResponseSendToKingdomNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written, not the spare capacity.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a temporary array first, because the length prefix has to be written
		/// before the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseSendToKingdomNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		#endregion
	}
}
