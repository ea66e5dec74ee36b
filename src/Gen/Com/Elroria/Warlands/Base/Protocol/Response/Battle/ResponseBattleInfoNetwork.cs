/*
 * Converts a battle-info response message to and from the protocol buffers wire format, using the
 * SilentOrbit ProtocolParser helpers for varints, keys and skipping. The three deserialize paths
 * share one loop body and differ only in where they stop: at end of stream, at a varint length
 * prefix, or at a caller-given length. The loop first matches single-byte keys for fields 1 to 15
 * and falls back to a full key decode for fields 16 to 20 and unknown fields. Nested messages go
 * through their own types' length-delimited methods, and serialization borrows a scratch
 * MemoryStream from ProtocolParser.Stack to measure each nested message before writing its length
 * prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
	/// <summary>
	/// Fields are numbered 1 to 20 in declaration order; a key byte is the field number shifted
	/// left by three, OR-ed with the wire type, which is why the switch cases below are numbers
	/// like 10 (field 1, wire type 2) and 24 (field 3, wire type 0).
	/// </summary>
	[global::System.Serializable]
	public class ResponseBattleInfoNetwork : IProtoBuf
	{

		public ResponseBattleInfoNetwork()
		{
		}
		/// <summary>
		/// Field 1, an embedded message with key byte 10; when null it is left out of the output
		/// entirely.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		/// <summary>
		/// Field 2, repeated; each element is written as its own key-18 record, and on reading each
		/// record is appended, so the list grows with the number of records seen.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		/// <summary>
		/// Field 3, varint with key byte 24; written on every Serialize, even when it is zero.
		/// </summary>
		public int BattleId { get; set; }
		public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork MainAttacker { get; set; }
		/// <summary>
		/// Field 5 (key 42) is repeated like field 2, while fields 4 and 6 (keys 34 and 50) on
		/// either side are single embedded messages that are merged into when already set.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork> AttSupporters { get; set; }
		public Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork MainDefender { get; set; }
		public List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork> DefSupporters { get; set; }
		/// <summary>
		/// Fields 8 to 13 are varints with key bytes 64, 72, 80, 88, 96 and 104, each written
		/// unconditionally.
		/// </summary>
		public int GlobalBattleStrengthAttacker { get; set; }
		public int GlobalBattleStrengthDefender { get; set; }
		public int MaxAttSupporters { get; set; }
		public int MaxDefSupporters { get; set; }
		public int BattlePreparationTimeForDestruction { get; set; }
		public int BattlePreparationTimeWithoutDestruction { get; set; }
		/// <summary>
		/// Fields 14 and 15 are fixed64 doubles with one-byte keys 113 and 121; fields 16 to 19
		/// need two-byte keys because a field number above 15 no longer fits in the key's first
		/// byte.
		/// </summary>
		public double AttInfFraction { get; set; }
		public double AttRangeFraction { get; set; }
		public double AttCavFraction { get; set; }
		public double DefInfFraction { get; set; }
		public double DefRangeFraction { get; set; }
		public double DefCavFraction { get; set; }
		/// <summary>
		/// Field 20, an embedded message written with the two-byte key 162, 1.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork SpecialWorldMapObjectType { get; set; }

		/// <summary>
		/// Fills this same object from the buffer and returns it, so lists already on it are
		/// appended to rather than replaced.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseBattleInfoNetwork.Deserialize(buffer, this);
		}
	
		/// <summary>
		/// Reads until the stream reports end of data, so the whole remaining stream must be
		/// exactly one message.
		/// </summary>
		public static ResponseBattleInfoNetwork Deserialize(Stream stream)
		{
			var instance = new ResponseBattleInfoNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message and stops after that many bytes, leaving
		/// the stream positioned at whatever follows.
		/// </summary>
		public static ResponseBattleInfoNetwork DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ResponseBattleInfoNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads exactly length bytes with no prefix, for callers that learned the size some other
		/// way.
		/// </summary>
		public static ResponseBattleInfoNetwork DeserializeLength(Stream stream, int length)
		{
			var instance = new ResponseBattleInfoNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
	
		public static ResponseBattleInfoNetwork Deserialize(byte[] buffer)
		{
			var instance = new ResponseBattleInfoNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges into the given instance; scalars are overwritten, nested messages merged and
		/// repeated fields appended.
		/// </summary>
		public static ResponseBattleInfoNetwork Deserialize(byte[] buffer, ResponseBattleInfoNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// End of stream is the only normal exit, so a truncated message simply yields whatever
		/// fields were read so far.
		/// </summary>
		public static ResponseBattleInfoNetwork Deserialize(Stream stream, ResponseBattleInfoNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			// Lists are created before the loop so the Add calls below never see null, and after
			// any deserialize they are non-null even if the field never appeared.
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AttSupporters == null)
				instance.AttSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			if(instance.DefSupporters == null)
				instance.DefSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			while (true)
			{
				// A -1 here means the stream ended on a field boundary, the expected place to
				// finish.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Matches the whole first byte against keys whose field number and wire type fit
				// in one byte; any miss falls through to the general key decoder below.
				switch (keyByte)
				{

					case 10:
						// A repeated occurrence of a singular message field merges into the
						// existing object instead of replacing it, matching protobuf merge rules.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						// The varint is read as 64 bits and truncated; a negative int written as a
						// sign-extended ulong, such as -1 as 0xFFFFFFFFFFFFFFFF, casts back to -1.
						instance.BattleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.MainAttacker == null)
							instance.MainAttacker = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 42:
						instance.AttSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 50:
						if(instance.MainDefender == null)
							instance.MainDefender = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefender);
						continue;
					case 58:
						instance.DefSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.GlobalBattleStrengthAttacker = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.GlobalBattleStrengthDefender = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.MaxAttSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.MaxDefSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.BattlePreparationTimeForDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.BattlePreparationTimeWithoutDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 113:
						// Wire type 1 is eight little-endian bytes, which BinaryReader.ReadDouble
						// reads directly from the same stream.
						instance.AttInfFraction = br.ReadDouble();
						continue;
					case 121:
						instance.AttRangeFraction = br.ReadDouble();
						continue;
				}
				
				
				// keyByte is the first byte of the key varint; ReadKey continues reading further
				// bytes when its high bit is set, as for 129 followed by 1, which decodes to 129,
				// that is field 16 with wire type 1.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// These numbers are decoded field numbers, not raw key bytes, so case 18 here is
				// DefRangeFraction, unrelated to key byte 18 (field 2) in the switch above.
				switch (key.Field)
				{
					default:
						// Unknown fields are skipped according to their wire type so newer senders
						// can add fields without breaking this reader.
						ProtocolParser.SkipKey(stream, key);
						break;

					case 0:
						// Field number 0 is not valid in protobuf, so it signals a misaligned or
						// corrupt stream.
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					case 16:
						// Only the fixed64 encoding is accepted for this double; other wire types
						// leave the switch without assigning the property.
						if(key.WireType != Wire.Fixed64)
							break;
						instance.AttCavFraction = br.ReadDouble();
						continue;
					case 17:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefInfFraction = br.ReadDouble();
						continue;
					case 18:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefRangeFraction = br.ReadDouble();
						continue;
					case 19:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefCavFraction = br.ReadDouble();
						continue;
					case 20:
						if(key.WireType != Wire.LengthDelimited)
							break;
						// Same merge-or-create handling as the one-byte nested fields, reached
						// only through the general decoder because field 20 needs a two-byte key.
						if(instance.SpecialWorldMapObjectType == null)
							instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
						continue;
				}
			}
			
			
			return instance;
		}







		/// <summary>
		/// Same field handling as the end-of-stream version, but bounded by a varint byte count
		/// read first, and it treats an early end of stream as an error.
		/// </summary>
		public static ResponseBattleInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseBattleInfoNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AttSupporters == null)
				instance.AttSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			if(instance.DefSupporters == null)
				instance.DefSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			// The prefix is a byte count relative to the current position, so it is turned into an
			// absolute end position; a prefix of 5 read when the stream is at 100 gives a limit of
			// 105.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message; overshooting means a field's
				// content ran past the declared size, which is reported as corrupt data.
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Inside a bounded message, running out of bytes before the limit means the data
				// was cut short.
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
					case 24:
						instance.BattleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.MainAttacker == null)
							instance.MainAttacker = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 42:
						instance.AttSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 50:
						if(instance.MainDefender == null)
							instance.MainDefender = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefender);
						continue;
					case 58:
						instance.DefSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.GlobalBattleStrengthAttacker = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.GlobalBattleStrengthDefender = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.MaxAttSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.MaxDefSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.BattlePreparationTimeForDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.BattlePreparationTimeWithoutDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 113:
						instance.AttInfFraction = br.ReadDouble();
						continue;
					case 121:
						instance.AttRangeFraction = br.ReadDouble();
						continue;
				}
				
				
				// The general key path and the field handling below mirror the end-of-stream
				// Deserialize.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;

					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					case 16:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.AttCavFraction = br.ReadDouble();
						continue;
					case 17:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefInfFraction = br.ReadDouble();
						continue;
					case 18:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefRangeFraction = br.ReadDouble();
						continue;
					case 19:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefCavFraction = br.ReadDouble();
						continue;
					case 20:
						if(key.WireType != Wire.LengthDelimited)
							break;
						if(instance.SpecialWorldMapObjectType == null)
							instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
						continue;
				}
			}
			return instance;
		}







		/// <summary>
		/// Like the length-delimited version, but the byte count comes from the caller and no
		/// prefix is read from the stream.
		/// </summary>
		public static ResponseBattleInfoNetwork DeserializeLength(Stream stream, int length, ResponseBattleInfoNetwork instance)
		{
			BinaryReader br = new BinaryReader(stream);
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			if(instance.AttSupporters == null)
				instance.AttSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			if(instance.DefSupporters == null)
				instance.DefSupporters = new List<Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork>();
			// Absolute end position, for example length 20 at position 40 gives 60; length 0
			// returns at once with only the empty lists created.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}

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
					case 24:
						instance.BattleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.MainAttacker == null)
							instance.MainAttacker = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 42:
						instance.AttSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 50:
						if(instance.MainDefender == null)
							instance.MainDefender = Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefender);
						continue;
					case 58:
						instance.DefSupporters.Add(Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 64:
						instance.GlobalBattleStrengthAttacker = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 72:
						instance.GlobalBattleStrengthDefender = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 80:
						instance.MaxAttSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 88:
						instance.MaxDefSupporters = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.BattlePreparationTimeForDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.BattlePreparationTimeWithoutDestruction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 113:
						instance.AttInfFraction = br.ReadDouble();
						continue;
					case 121:
						instance.AttRangeFraction = br.ReadDouble();
						continue;
				}
				
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;

					case 0:
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					case 16:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.AttCavFraction = br.ReadDouble();
						continue;
					case 17:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefInfFraction = br.ReadDouble();
						continue;
					case 18:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefRangeFraction = br.ReadDouble();
						continue;
					case 19:
						if(key.WireType != Wire.Fixed64)
							break;
						instance.DefCavFraction = br.ReadDouble();
						continue;
					case 20:
						if(key.WireType != Wire.LengthDelimited)
							break;
						if(instance.SpecialWorldMapObjectType == null)
							instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
						continue;
				}
			}
			
			
			return instance;
		}





		/// <summary>
		/// Returns a fresh array with no length prefix, suitable for Deserialize(byte[]).
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
	
		/// <summary>
		/// Writes fields in ascending field-number order; singular messages and lists are written
		/// only when non-null, while every scalar and double is written even at its default value.
		/// </summary>
		public static void Serialize(Stream stream, ResponseBattleInfoNetwork instance)
		{
			BinaryWriter bw = new BinaryWriter(stream);
			// The scratch stream lets each nested message be serialized first so its byte length
			// is known before the length prefix is written; it is returned to the shared stack at
			// the end.
			var msField = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				stream.WriteByte((byte) 10);
				// Clearing the scratch stream before every nested message stops bytes from a
				// previous one from leaking into this field's payload.
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the underlying array, which can be longer than the data, so
				// exactly length bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				// Each element gets its own key and length prefix; an empty list writes nothing,
				// which reads back as an empty list.
				foreach(var entityUpdatesItem in instance.EntityUpdates)
				{
					stream.WriteByte((byte) 18);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			
			stream.WriteByte((byte) 24);
			// Casting a negative int to ulong sign-extends it, so for example -1 becomes a
			// ten-byte varint that the reader truncates back to -1.
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.BattleId);

			if(instance.MainAttacker != null)
			{
				stream.WriteByte((byte) 34);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.Serialize(msField, instance.MainAttacker);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.AttSupporters != null)
			{
				foreach(var attSupportersItem in instance.AttSupporters)
				{
					stream.WriteByte((byte) 42);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.Serialize(msField, attSupportersItem);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			if(instance.MainDefender != null)
			{
				stream.WriteByte((byte) 50);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.Serialize(msField, instance.MainDefender);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}
			if(instance.DefSupporters != null)
			{
				foreach(var defSupportersItem in instance.DefSupporters)
				{
					stream.WriteByte((byte) 58);
					msField.SetLength(0);
					Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle.DataIBattleParticipantViewNetwork.Serialize(msField, defSupportersItem);
					uint length = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(msField.GetBuffer(), 0, (int)length);
				}
			}
			stream.WriteByte((byte) 64);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.GlobalBattleStrengthAttacker);

			stream.WriteByte((byte) 72);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.GlobalBattleStrengthDefender);

			stream.WriteByte((byte) 80);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.MaxAttSupporters);

			stream.WriteByte((byte) 88);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.MaxDefSupporters);

			stream.WriteByte((byte) 96);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.BattlePreparationTimeForDestruction);

			stream.WriteByte((byte) 104);
			ProtocolParser.WriteUInt64 (stream, (ulong) instance.BattlePreparationTimeWithoutDestruction);

			stream.WriteByte((byte) 113);
			// BinaryWriter emits the double as eight little-endian bytes directly into the stream,
			// matching wire type 1.
			bw.Write ((double)instance.AttInfFraction);
			stream.WriteByte((byte) 121);
			bw.Write ((double)instance.AttRangeFraction);
			// Two-byte key for field 16, wire type 1: 16 shifted left three is 129, which as a
			// varint is 129 (low seven bits 1 with the continuation bit set) followed by 1.
			stream.WriteByte((byte) 129);
			stream.WriteByte((byte) 1);
			bw.Write ((double)instance.AttCavFraction);
			stream.WriteByte((byte) 137);
			stream.WriteByte((byte) 1);
			bw.Write ((double)instance.DefInfFraction);
			stream.WriteByte((byte) 145);
			stream.WriteByte((byte) 1);
			bw.Write ((double)instance.DefRangeFraction);
			stream.WriteByte((byte) 153);
			stream.WriteByte((byte) 1);
			bw.Write ((double)instance.DefCavFraction);
			if(instance.SpecialWorldMapObjectType != null)
			{
				// Key varint for field 20, wire type 2: 20 shifted left three plus 2 is 162,
				// encoded as 162, 1.
				stream.WriteByte((byte) 162);
				stream.WriteByte((byte) 1);
				msField.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.SpecialWorldMapObjectType);
				uint length = (uint)msField.Length;
				ProtocolParser.WriteUInt32(stream, length);
				stream.Write(msField.GetBuffer(), 0, (int)length);
			}

			// Returns the borrowed scratch stream so later Serialize calls can reuse it.
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(ResponseBattleInfoNetwork instance)
		{
			// Serializing into a growable MemoryStream and copying with ToArray gives an array
			// sized exactly to the written bytes.
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes the body's byte count as a varint before the body, the framing
		/// DeserializeLengthDelimited expects to read back.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseBattleInfoNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
