/*
 * Holds a response made of a status-code message and two repeated message lists, and converts it
 * to and from the protocol buffers wire format using the SilentOrbit ProtocolParser helpers. Every
 * byte-array and stream entry point ends up in one of three readers, which differ only in where
 * they stop: Deserialize reads to the end of the stream, DeserializeLengthDelimited first reads a
 * varint length prefix, and DeserializeLength takes the length from the caller. Each reader
 * switches on the key byte, hands nested messages to their own DeserializeLengthDelimited, and
 * skips unknown fields. Serialize writes each nested message through a pooled MemoryStream taken
 * from ProtocolParser.Stack, so that the message's length can be written before its bytes.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	/// <summary>
	/// On the wire, StatusCode is field 1, EntityUpdates is field 2 and Chat is field 3, and all
	/// three are carried as length-delimited nested messages (wire type 2).
	/// </summary>
	[global::System.Serializable]
	public class ResponseAllianceChatInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
			/// <summary>
			/// Leaves both lists null; every deserializer creates them when needed, and Serialize
			/// skips a null list.
			/// </summary>
			public ResponseAllianceChatInfoNetwork()
			{
			}
			
		private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		/// <summary>
		/// Repeated field 2: each element arrives as a separate keyed entry, so decoding appends
		/// one item for each occurrence.
		/// </summary>
		private List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
		
		private List<Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork> _Chat;
		public List<Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork> Chat
		{
			get { return _Chat; }
			set { _Chat = value; }
		}
	
		#region Implementation of IProtoBuf
		
		/// <summary>
		/// Decodes the buffer into this existing object rather than a new one, so lists that
		/// already hold items get the decoded items appended after them, and a present StatusCode
		/// is merged into.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Creates a fresh instance and reads fields until the stream ends, so the stream must
		/// contain only this message.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork Deserialize(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads a varint byte count first and stops exactly after that many bytes, so further data
		/// can follow in the same stream.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// For callers that already know the message size; decoding stops once that many bytes have
		/// been consumed from the current position.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork DeserializeLength(Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork();
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Wraps the array in a MemoryStream and reads it to its end as one unprefixed message.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork();
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Core reader with no length bound: the loop ends only when ReadByte returns -1, so a
		/// message embedded in a larger stream would consume whatever follows it.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			// Lists are created only when null, so decoding into a reused instance adds to what it
			// already holds instead of replacing it.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.Chat == null)
				instance.Chat = new List<Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 10 is field 1 with wire type 2 ((1 << 3) | 2); a second occurrence
					// merges into the existing StatusCode instead of replacing it.
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key 18 is field 2 with wire type 2; each occurrence adds one decoded
					// element.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Key 26 is field 3 with wire type 2, handled the same way as the entity list.
					case 26:
						instance.Chat.Add(Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream));
						continue;

					// Any other byte is treated as the start of a general key: ReadKey continues
					// from this first byte, which covers keys spanning more than one byte and
					// known fields sent with a different wire type.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid in protocol buffers, so it signals
						// misaligned or corrupt input.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// Fields this class does not know are passed over according to their wire
						// type instead of failing the decode.
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
	
			return instance;
		}
		

		/// <summary>
		/// Bounded reader that requires a stream with a usable Position; for example, a prefix of
		/// 40 read leaving Position at 1 gives an absolute limit of 41.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.Chat == null)
				instance.Chat = new List<Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Inside the bound, end of stream means the prefix promised more bytes than exist,
				// so it is an error rather than a normal stop.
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
						instance.Chat.Add(Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream));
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
	
			// A nested field that runs over the bound leaves Position beyond the limit, and that
			// overrun is rejected here.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Same bounded loop as DeserializeLengthDelimited, but the limit is Position plus the
		/// given length and no prefix is read.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.Chat == null)
				instance.Chat = new List<Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork>();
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
						instance.Chat.Add(Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.DeserializeLengthDelimited(stream));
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
	
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Produces the unprefixed encoding, the inverse of Deserialize(byte[]).
		/// </summary>
		public byte[] ToBytes()
		{
			return global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Fields are written in field-number order; a null StatusCode or null list produces no
		/// bytes, so a freshly constructed instance encodes to zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			// Borrows a scratch MemoryStream from the shared pool; the same one is reused for
			// every nested message below.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resets the scratch stream so the nested message's length is measured on its own,
				// without the earlier fields.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint msLen = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, msLen);
				// GetBuffer returns the whole underlying array, which can be larger than the data,
				// so only msLen bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)msLen);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element gets its own key 18 and length prefix, so a list of three elements
				// writes three entries.
				foreach(var entityUpdates in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdates);
					uint msLen = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(msField.GetBuffer(), 0, (int)msLen);
				}
			}
			if(instance.Chat != null)
			{
				foreach(var chat in instance.Chat)
				{
					stream.WriteByte(26);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Data.Chat.DataAllianceChatMessageNetwork.Serialize(msField, chat);
					uint msLen = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(msField.GetBuffer(), 0, (int)msLen);
				}
			}
			// Puts the scratch stream back in the pool for the next Serialize call.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Encodes into a new MemoryStream and returns a copy of exactly the written bytes.
		/// </summary>
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Encodes to a byte array first, because the length prefix must be known before the
		/// message bytes are written.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork instance)
		{
			byte[] data = global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance.ResponseAllianceChatInfoNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
	
}
