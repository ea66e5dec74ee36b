/*
 * Holds a response made of a status-code message, a repeated list of entity updates, a nested
 * battle message and an int alliance id, and converts it to and from the protocol buffers wire
 * format. Byte-array and stream entry points all go through three readers that differ only in
 * where they stop: the end of the stream, a varint length prefix read first, or a length given by
 * the caller. Each reader dispatches on the key byte: it merges singular nested messages into
 * existing ones, appends list items and skips unknown fields. Serialize reuses one pooled
 * MemoryStream from ProtocolParser.Stack to measure each nested message before writing its length
 * and bytes, then writes AllianceId as a varint.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle
{
	/// <summary>
	/// Field numbers: 1 is StatusCode, 2 is EntityUpdates and 3 is Battle, all length-delimited; 4
	/// is AllianceId, a varint (wire type 0).
	/// </summary>
	[global::System.Serializable]
	public class ResponseAllianceBattleNotificationNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
			/// <summary>
			/// Only EntityUpdates needs creating later; the deserializers build it when needed, and
			/// Serialize skips it when null.
			/// </summary>
			public ResponseAllianceBattleNotificationNetwork()
			{
			}
			
		private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode;
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
		{
			get { return _StatusCode; }
			set { _StatusCode = value; }
		}
		
		private List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
		{
			get { return _EntityUpdates; }
			set { _EntityUpdates = value; }
		}
		
		/// <summary>
		/// Singular field 3; if it appears more than once in the input, later occurrences are
		/// merged into the first decoded object.
		/// </summary>
		private Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork _Battle;
		public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork Battle
		{
			get { return _Battle; }
			set { _Battle = value; }
		}
		
		/// <summary>
		/// Field 4; it stays 0 when absent from the input, and Serialize writes it even when it is
		/// 0.
		/// </summary>
		private int _AllianceId = default(int);
		public int AllianceId
		{
			get { return _AllianceId; }
			set { _AllianceId = value; }
		}
	
		#region Implementation of IProtoBuf
		
		/// <summary>
		/// Decodes into this object itself, so existing EntityUpdates items are kept and decoded
		/// ones appended; AllianceId is overwritten only if field 4 is present.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Unbounded read into a new instance: it consumes the stream until ReadByte reports the
		/// end.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork Deserialize(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork();
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message and leaves the stream positioned right
		/// after the message.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork DeserializeLengthDelimited(Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork();
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads exactly length bytes from the current position into a new instance.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork DeserializeLength(Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork();
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Treats the whole array as one message without a length prefix.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance = new global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork();
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only at the end of the stream, so the input must hold this message alone.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork Deserialize(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			// Only the list needs creating here; StatusCode and Battle are created by their own
			// decoders when first seen.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 10 is field 1 with wire type 2 ((1 << 3) | 2); an existing StatusCode
					// absorbs a repeated occurrence.
					case 10:
						if (instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Key 18 is field 2; each occurrence appends one decoded element.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Key 26 is field 3 with wire type 2; when Battle already exists, the incoming
					// bytes are merged into it, following the protocol buffers rule for repeated
					// singular messages.
					case 26:
						if (instance.Battle == null)
							instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
						continue;
					// Key 32 is field 4 with wire type 0. The value is read as 64 bits and
					// truncated, so the sign-extended encoding of a negative id, for example ten
					// bytes for -1, decodes back to -1.
					case 32:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;

					// Other keys, including multi-byte ones, are parsed in full and their payload
					// is skipped by wire type; field 0 is rejected as a corrupt stream.
					default:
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
		

		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork DeserializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix is relative, and adding Position makes the limit absolute; for example,
			// prefix 12 read leaving Position at 30 gives a limit of 42.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Reaching the end of the stream before the limit means the input was truncated.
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
						if (instance.Battle == null)
							instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
						continue;
					case 32:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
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
	
			// Rejects an overrun where the last nested field ended past the bound.
			if(stream.Position != limit)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork DeserializeLength(Stream stream, int length, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// No prefix is read; the caller's length fixes the end, and the same overrun check
			// follows the loop.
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
						if (instance.Battle == null)
							instance.Battle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.DeserializeLengthDelimited(stream, instance.Battle);
						continue;
					case 32:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Unprefixed encoding, readable by Deserialize(byte[]) or ToObject.
		/// </summary>
		public byte[] ToBytes()
		{
			return global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes fields in order 1 to 4, leaving out a null StatusCode, a null EntityUpdates and a
		/// null Battle.
		/// </summary>
		public static void Serialize(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			// Takes a pooled scratch stream that the nested writes below share; it is pushed back
			// after the last field.
			var msField = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Cleared before each nested write so that msLen reflects only this message.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint msLen = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, msLen);
				// Copies only msLen bytes, since GetBuffer can expose unused capacity past the
				// data.
				stream.Write(msField.GetBuffer(), 0, (int)msLen);
			}
			if(instance.EntityUpdates != null)
			{
				// Writes one key-and-length entry per list element; an empty list writes nothing.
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
			if (instance.Battle != null)
			{
				// Key 26, then the battle message's measured length and bytes, the same pattern as
				// field 1.
				stream.WriteByte(26);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataBattleNetwork.Serialize(msField, instance.Battle);
				uint msLen = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(msField.GetBuffer(), 0, (int)msLen);
			}

			// AllianceId has no presence check: key 32 and its value are written on every call;
			// for example, id 5 becomes the bytes 32, 5.
			stream.WriteByte(32);
			// Casting to ulong sign-extends a negative int, so a negative id takes ten varint
			// bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			// The scratch stream goes back to the pool only here, after every nested message has
			// been copied out.
			ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// Encodes into a new MemoryStream and returns a copy of exactly the written bytes.
		/// </summary>
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes to an array first so that the byte count can be written as a varint before
		/// the data.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork instance)
		{
			byte[] data = global::Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle.ResponseAllianceBattleNotificationNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		#endregion
	}
	
}
