/*
 * Reads and writes a battle response in the protocol buffer wire format: a nested status code as
 * field 1, a repeated list of entity updates as field 2 and an integer hero id as field 3. Every
 * Deserialize overload ends up in one of three loops. They differ only in where they stop: at end
 * of stream, at a varint length prefix, or at a length the caller gives. The loops merge into the
 * instance they receive, so reading into a used object appends updates and merges the status code.
 * Serialize borrows a scratch MemoryStream from ProtocolParser.Stack to size each nested message,
 * then gives it back.
 */
#pragma warning disable 1591, 0612, 0618, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle {
	
	[global::System.Serializable]
	public class ResponseSupportBattleDefenderNetwork : pb::IProtoBuf {
		
		public ResponseSupportBattleDefenderNetwork() {}
		
		/// <summary>
		/// Stays null if field 1 never appears in the input, and Serialize then leaves the field
		/// out.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode {
			get;
			set;
		}
		
		/// <summary>
		/// Null on construction, but every deserialize path creates an empty list before reading,
		/// so a parsed object never has a null list even without any field 2. Serialize skips a
		/// null list and writes one field-2 record per element otherwise.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates {
			get;
			set;
		}
		
		/// <summary>
		/// Sent as a varint of the value widened to ulong, so -1 becomes 0xFFFFFFFFFFFFFFFF and
		/// takes ten bytes; the (int) cast on read turns it back into -1.
		/// </summary>
		public int HeroId {
			get;
			set;
		}
		
		/// <summary>Normal buffer implementation</summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			// Merges the buffer into this object, so entity updates already held stay and new ones
			// are appended after them.
			return Deserialize(buffer, this);
		}
		
		public static ResponseSupportBattleDefenderNetwork Deserialize(global::System.IO.Stream stream) {
			ResponseSupportBattleDefenderNetwork instance = new ResponseSupportBattleDefenderNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static ResponseSupportBattleDefenderNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
			ResponseSupportBattleDefenderNetwork instance = new ResponseSupportBattleDefenderNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static ResponseSupportBattleDefenderNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
			ResponseSupportBattleDefenderNetwork instance = new ResponseSupportBattleDefenderNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static ResponseSupportBattleDefenderNetwork Deserialize(byte[] buffer) {
			ResponseSupportBattleDefenderNetwork instance = new ResponseSupportBattleDefenderNetwork();
			// The whole buffer is read, because the stream overload stops only at end of stream.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseSupportBattleDefenderNetwork Deserialize(byte[] buffer, ResponseSupportBattleDefenderNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseSupportBattleDefenderNetwork Deserialize(global::System.IO.Stream stream, ResponseSupportBattleDefenderNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The loop ends only when ReadByte returns -1, so this overload consumes the entire
			// stream and cannot read a message followed by other data.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Fast path for one-byte keys, which encode (field << 3) | wire type: 10 is field
				// 1 with wire type 2 (length-delimited), 18 is field 2 with wire type 2, and 24 is
				// field 3 with wire type 0 (varint).
				switch (keyByte)
				{
					// If field 1 occurs more than once, later occurrences merge into the existing
					// status code instead of replacing it.
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
					case 24:
						//member
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// Any other first byte lands here, such as multi-byte keys for higher field
				// numbers or a known field with an unexpected wire type. ReadKey gets the
				// already-consumed first byte so it can finish decoding the key.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is not valid in the wire format, so reaching it means the
					// reader is misaligned or the data is corrupt.
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						// Unknown fields are skipped according to their wire type, so input
						// carrying extra fields still parses.
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		
		public static ResponseSupportBattleDefenderNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseSupportBattleDefenderNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The limit is measured from the position after the prefix. If the prefix 5 is read
			// and Position is then 1, the limit is 6 and the loop reads exactly bytes 1 to 5. This
			// needs a stream that reports Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// The else belongs to the inner if. Landing exactly on the limit ends the message,
				// while being past it means a nested read overran the declared length, and the
				// data is rejected.
				if (stream.Position >= limit)
				if (stream.Position == limit)
					break;
				else
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// Unlike the end-of-stream overload, running out of data before the limit is an
				// error here.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
					case 24:
						//member
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		
		public static ResponseSupportBattleDefenderNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseSupportBattleDefenderNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The caller supplies the byte count instead of a prefix; the limit checks below then
			// work as in DeserializeLengthDelimited.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				if (stream.Position == limit)
					break;
				else
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						//member
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					//Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork
					case 18:
						//member
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					//Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork
					case 24:
						//member
						instance.HeroId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		public byte[] ToBytes() {
			return SerializeToBytes(this);
		}
		
		public static void Serialize(global::System.IO.Stream stream, ResponseSupportBattleDefenderNetwork instance)
		{
			// The scratch stream comes from a shared pool and is pushed back at the end, so it is
			// reused between calls.
			var ms = pb::ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncating before each nested message makes the measured length cover only that
				// message.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
				uint msLen = (uint)ms.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				// GetBuffer exposes the backing array without copying, and only its first msLen
				// bytes are valid, which is why the count is passed.
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			if (instance.EntityUpdates != null)
			{
				foreach(var item1 in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					ms.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, item1);
					uint msLen = (uint)ms.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(ms.GetBuffer(), 0, (int)msLen);
				}
			}
			
			// Written even when the id is 0, which costs two bytes: 24 then 0.
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		public static byte[] SerializeToBytes(ResponseSupportBattleDefenderNetwork instance)
		{
			using(var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes actually written, not the whole backing buffer.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseSupportBattleDefenderNetwork instance)
		{
			// The message is serialized in full first, because its length must be written before
			// the body and is not known until then.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

}

#endregion
#pragma warning restore 1591, 0612, 3021
