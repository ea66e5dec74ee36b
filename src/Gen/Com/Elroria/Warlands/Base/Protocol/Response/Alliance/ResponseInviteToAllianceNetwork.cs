/*
 * Converts a response that carries an optional status message and a list of entity updates to and
 * from the protocol buffers wire format. Reading goes through three entry points that share one
 * field loop: read to end of stream, read to a varint length prefix, or read to a length the
 * caller gives. The stream and byte[] overloads only create or wrap an instance and forward to
 * them. Writing emits field 1 and then every field 2 item, each as a length-prefixed nested
 * message built in a scratch stream that is borrowed from ProtocolParser.Stack and returned
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseInviteToAllianceNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public ResponseInviteToAllianceNetwork()
		{
		}
		#region Public Properties

		/// <summary>
		/// Field 1 is written only when it is not null. If the field appears more than once while
		/// reading, later copies are merged into the existing object rather than replacing it.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2 is written as one wire entry per element. The readers create the list when it is
		/// null and only append to it, so items already present are kept.
		/// </summary>
		public List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		#endregion

		/// <summary>
		/// Reads the buffer into this same object, so calling it on a populated instance appends to
		/// EntityUpdates instead of starting fresh.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		#region Standard static Serializer methods

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork Deserialize(global::System.IO.Stream stream)
		{
			ResponseInviteToAllianceNetwork instance = new ResponseInviteToAllianceNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			ResponseInviteToAllianceNetwork instance = new ResponseInviteToAllianceNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			ResponseInviteToAllianceNetwork instance = new ResponseInviteToAllianceNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork Deserialize(byte[] buffer)
		{
			ResponseInviteToAllianceNetwork instance = new ResponseInviteToAllianceNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork Deserialize(byte[] buffer, ResponseInviteToAllianceNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Has no length bound and stops only when ReadByte returns -1, so the stream must contain
		/// this message and nothing after it.
		/// </summary>
		public static ResponseInviteToAllianceNetwork Deserialize(global::System.IO.Stream stream, ResponseInviteToAllianceNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
						
				switch (keyByte)
				{
					// A key byte is (field number << 3) | wire type, so 10 is field 1 with wire
					// type 2, a length-delimited nested message.
					case 10:
						{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					// 18 is (2 << 3) | 2, which is field 2, length-delimited. Each occurrence adds
					// exactly one element.
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				// Any other first byte is completed into a full key here and its value is skipped,
				// so unknown or mistyped fields are ignored. Examples are 8 (field 1 sent as a
				// varint) or a multi-byte key for a field numbered above 15.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
				
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseInviteToAllianceNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Reads the varint byte count and turns it into an absolute end position. With a
			// prefix of 5 read from position 0, the stream sits at 1, so limit is 6.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data inside the declared length is an error here, unlike in the
				// unbounded reader, which treats it as the end.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
						
				switch (keyByte)
				{
					case 10:
					{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			// A nested message that reads beyond the limit leaves Position past it, which the loop
			// condition alone would not report.
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseInviteToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseInviteToAllianceNetwork instance)
		{
			if (instance.EntityUpdates == null)
				instance.EntityUpdates = new List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the length. A length of 0 returns at once with only the list
			// ensured, and a negative one skips the loop and fails the check below.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						{
						if (instance.StatusCode == null)
							instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					}
					case 18:
						instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
				}

				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");

				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(global::System.IO.Stream stream, ResponseInviteToAllianceNetwork instance)
		{
			// One scratch stream is reused for every nested message: it is cleared, filled,
			// measured and copied out before the next one is written.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer returns the whole backing array, which may be longer than the data, so
				// only length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var entityUpdate in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdate);
					uint length = (uint)msField.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			// Hands the scratch stream back to the shared pool for the next serializer.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}

		public static byte[] SerializeToBytes(ResponseInviteToAllianceNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, ResponseInviteToAllianceNetwork instance)
		{
			// The body is built in full first because the varint length prefix must come before it
			// and is not known until the body exists.
			byte[] data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}

}
