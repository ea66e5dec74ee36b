/*
 * Converts a server-to-client tracking response between objects and protocol-buffer bytes. The
 * response carries a status code, a list of entity updates and a tracking record, each encoded as
 * a length-delimited nested message under field numbers 1, 2 and 3. Reading goes through three
 * loops that stop at the end of the stream, at a length prefix read first, or at a caller-supplied
 * length. Each loop dispatches on the single key byte and skips unrecognised fields. Writing emits
 * the fields in number order, measuring each nested message in a pooled MemoryStream before
 * writing its length prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Tracking
{
	[Serializable]
	public class ResponseServerToClientTrackingNetwork : IProtoBuf
	{
		public ResponseServerToClientTrackingNetwork()
		{
		}

		#region Properties

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated. Every reader ensures the list exists before decoding, so callers see
		/// an empty list instead of null when no updates arrived.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

		/// <summary>
		/// Field 3. Like StatusCode, it stays null when absent from the input and is omitted from
		/// the output when null.
		/// </summary>
		public DataServerToClientTrackingNetwork TrackingType
		{
			get;
			set;
		}

		#endregion

		#region Standard IProtoBuf implementation

		/// <summary>
		/// Fills this object instead of allocating a new one. Existing single fields are merged,
		/// and entity updates are added after any already present.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseServerToClientTrackingNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseServerToClientTrackingNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static ResponseServerToClientTrackingNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseServerToClientTrackingNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ResponseServerToClientTrackingNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseServerToClientTrackingNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseServerToClientTrackingNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseServerToClientTrackingNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static ResponseServerToClientTrackingNetwork Deserialize(byte[] buffer, ResponseServerToClientTrackingNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// The end of the stream is the only terminator here, so trailing bytes from another
		/// message would be read as more fields.
		/// </summary>
		public static ResponseServerToClientTrackingNetwork Deserialize(Stream stream, ResponseServerToClientTrackingNetwork instance)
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
					// 10 = (1 << 3) | 2, meaning field 1 with the length-delimited wire type. A
					// repeated key merges into the StatusCode already present.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// 18 = (2 << 3) | 2. Every occurrence appends one decoded update.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 26 = (3 << 3) | 2, the tracking record, handled with the same
					// merge-or-create rule.
					case 26:
						if(instance.TrackingType == null)
							instance.TrackingType = DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream);
						else
							DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream, instance.TrackingType);
						continue;
				}

				// Any other key, such as one whose wire type is not 2 or whose field number needs
				// a multi-byte key, is parsed and its payload skipped. A field number of 0 is
				// rejected as corrupt.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ResponseServerToClientTrackingNetwork DeserializeLengthDelimited(Stream stream, ResponseServerToClientTrackingNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The end point is the prefix value added to the position just after the prefix. For
			// example, a prefix of 12 read ending at position 40 means parsing stops at 52.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;

			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Data ending before the limit is treated as truncated input.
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
						if(instance.TrackingType == null)
							instance.TrackingType = DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream);
						else
							DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream, instance.TrackingType);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			// Position can pass the limit only when a nested field claims more bytes than remain
			// in this message, and that is reported rather than accepted.
			if (stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Shares the bounded-loop logic with the length-delimited reader, but takes the byte count
		/// from the caller, for a body whose length was learned elsewhere.
		/// </summary>
		public static ResponseServerToClientTrackingNetwork DeserializeLength(Stream stream, int length, ResponseServerToClientTrackingNetwork instance)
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
						if(instance.TrackingType == null)
							instance.TrackingType = DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream);
						else
							DataServerToClientTrackingNetwork.DeserializeLengthDelimited(stream, instance.TrackingType);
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

		public static void Serialize(Stream stream, ResponseServerToClientTrackingNetwork instance)
		{
			// Borrowing this buffer lets each nested message be serialized once to learn its size
			// before its prefix is written. It is returned to the pool after the last field.
			var ms = ProtocolParser.Stack.Pop();

			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint keyStatusCode = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, keyStatusCode);
				stream.Write(ms.GetBuffer(), 0, (int)keyStatusCode);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var entityUpdateNetwork in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					// Clearing the length reuses the buffer without carrying over bytes from the
					// previous element.
					ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, entityUpdateNetwork);
					uint keyentityUpdateNetwork = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, keyentityUpdateNetwork);
					// Only the measured length is copied, because the array from GetBuffer can
					// hold unused capacity past the data.
					stream.Write(ms.GetBuffer(), 0, (int)keyentityUpdateNetwork);
				}
			}
			if (instance.TrackingType != null)
			{
				stream.WriteByte(26);
				ms.SetLength(0);
				DataServerToClientTrackingNetwork.Serialize(ms, instance.TrackingType);
				uint keyTrackingType = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, keyTrackingType);
				stream.Write(ms.GetBuffer(), 0, (int)keyTrackingType);
			}
			// Returns the scratch buffer so later Serialize calls can reuse it.
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(ResponseServerToClientTrackingNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseServerToClientTrackingNetwork instance)
		{
			// The full body is produced first because its byte count must be written as the prefix
			// ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		#endregion
	}
}
