/*
 * Holds one battle record and converts it to and from the protocol buffers wire format through the
 * SilentOrbit ProtocolBuffers runtime. Input enters through the static Deserialize overloads. Each
 * one funnels into one of three key-reading loops that differ only in where they stop: at end of
 * stream, after a varint length prefix's byte count, or after a caller-given byte count. Output
 * leaves through Serialize, which writes fields in ascending field-number order. It borrows a
 * scratch MemoryStream from ProtocolParser.Stack to size each nested message before writing that
 * message with a length prefix. Reading into an existing instance merges: scalars are overwritten,
 * nested objects are filled in place, and the two supporter lists are appended to.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api
{
	/// <summary>
	/// Mutable record whose properties map to wire fields 1 through 19. Null nested fields are left
	/// out when serializing, while the int and bool fields are always written.
	/// </summary>
	[global::System.Serializable]
	public class DataBattleNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Leaves every reference property null, including both lists. The Deserialize methods
		/// create empty lists on demand, and Serialize writes nothing for a null list.
		/// </summary>
		public DataBattleNetwork()
		{
		}
		
		
		/// <summary>
		/// Field 1, varint, key byte 8, which is 1 &lt;&lt; 3 | 0.
		/// </summary>
		public int EntityId { get; set; }
		
		/// <summary>
		/// Field 2, length-delimited nested message, key byte 18, which is 2 &lt;&lt; 3 | 2.
		/// DefenderType and SpecialWorldMapObjectType use the same nested type.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type { get; set; }
		
		/// <summary>
		/// Field 3, nested message, key byte 26.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
		
		/// <summary>
		/// Field 4, nested message, key byte 34.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
		
		/// <summary>
		/// Fields 5, 6 and 7 are varints with key bytes 40, 48 and 56.
		/// </summary>
		public int SightRadius { get; set; }
		
		public int TimeInSeconds { get; set; }
		
		public bool IsDestruction { get; set; }
		
		/// <summary>
		/// Fields 8 and 9 are nested hero messages with key bytes 66 and 74.
		/// </summary>
		public DataWorldMapHeroNetwork MainAttacker { get; set; }
		
		public DataWorldMapHeroNetwork MainDefenderHero { get; set; }
		
		/// <summary>
		/// Fields 10 and 11 use key bytes 82 and 90. Each is serialized whenever it is non-null, so
		/// both can appear in one message.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork MainDefenderCastle { get; set; }
		
		public Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork MainDefenderNpc { get; set; }
		
		/// <summary>
		/// Field 12 is repeated. Each hero is written as its own key byte 98 plus a length-prefixed
		/// message, not packed, and reading appends one element per occurrence.
		/// </summary>
		public global::System.Collections.Generic.List<DataWorldMapHeroNetwork> AttackSupporters { get; set; }
		
		/// <summary>
		/// Field 13, repeated like AttackSupporters, with key byte 106.
		/// </summary>
		public global::System.Collections.Generic.List<DataWorldMapHeroNetwork> DefenseSupporters { get; set; }
		
		/// <summary>
		/// Field 14, nested message, key byte 114.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork DefenderType { get; set; }
		
		/// <summary>
		/// Field 15, varint, key byte 120. This is the last field whose key fits in one byte.
		/// </summary>
		public int SupportDefenderCount { get; set; }
		
		/// <summary>
		/// Fields 16 to 18 need two-byte keys because field &lt;&lt; 3 exceeds 127. For example,
		/// field 16 as a varint is 16 &lt;&lt; 3 = 128, written as varint bytes 128, 1.
		/// </summary>
		public int SupportAttackerCount { get; set; }
		
		public int SupportDefenderLimit { get; set; }
		
		public int SupportAttackerLimit { get; set; }
		
		/// <summary>
		/// Field 19 is length-delimited, with key 19 &lt;&lt; 3 | 2 = 154, written as bytes 154, 1.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork SpecialWorldMapObjectType { get; set; }
		
		/// <summary>
		/// Merges the buffer into this instance rather than a fresh one. Existing supporter lists
		/// grow, nested objects are updated in place, and the same object is returned.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads a bare message from the stream's current position to its end, so the stream must
		/// hold nothing after this message.
		/// </summary>
		public static DataBattleNetwork Deserialize(global::System.IO.Stream stream)
		{
			DataBattleNetwork instance = new DataBattleNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint length prefix before the message and stops after that many bytes,
		/// leaving the stream positioned just past the message.
		/// </summary>
		public static DataBattleNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			DataBattleNetwork instance = new DataBattleNetwork();
			DataBattleNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Same as the prefixed form, but the caller supplies the byte count, so no prefix is read.
		/// </summary>
		public static DataBattleNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			DataBattleNetwork instance = new DataBattleNetwork();
			DataBattleNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}	
		
		/// <summary>
		/// Wraps the buffer in a MemoryStream so the whole array is taken as one message.
		/// </summary>
		public static DataBattleNetwork Deserialize(byte[] buffer)
		{
			DataBattleNetwork instance = new DataBattleNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Merges into the given instance rather than a new one, with the same effect as ToObject.
		/// </summary>
		public static DataBattleNetwork Deserialize(byte[] buffer, DataBattleNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Core loop for unprefixed input. It reads key bytes until ReadByte returns -1, decodes
		/// each field into the given instance and returns that same instance.
		/// </summary>
		public static DataBattleNetwork Deserialize(global::System.IO.Stream stream, DataBattleNetwork instance)
		{
			// Lists are created only when null. A reused instance keeps its earlier supporters,
			// and newly read ones are appended after them.
			if(instance.AttackSupporters == null)
				instance.AttackSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			if(instance.DefenseSupporters == null)
				instance.DefenseSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			while (true)
			{
				// Single-byte keys for fields 1 through 15 are matched directly against the raw
				// byte, without building a Key.
				int b = stream.ReadByte();
				// End of stream at a key boundary is the normal end of an unprefixed message.
				if (b == -1)
					break;
				switch (b)
				{
					case 8:
						// Negative ints are written as a 64-bit two's-complement varint. Reading
						// the ulong and casting it to int keeps the low 32 bits, so -1, sent as
						// 0xFFFFFFFFFFFFFFFF, comes back as -1.
						instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// An existing nested object is filled in place, so fields absent from this
						// occurrence keep their old values. A repeated key therefore merges rather
						// than replaces.
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if(instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if(instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 40:
						instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.TimeInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.IsDestruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 66:
						if(instance.MainAttacker == null)
							instance.MainAttacker = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 74:
						if(instance.MainDefenderHero == null)
							instance.MainDefenderHero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderHero);
						continue;
					case 82:
						if(instance.MainDefenderCastle == null)
							instance.MainDefenderCastle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderCastle);
						continue;
					case 90:
						if(instance.MainDefenderNpc == null)
							instance.MainDefenderNpc = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderNpc);
						continue;
					case 98:
						// Each occurrence adds one hero. A message with no field 12 leaves the
						// list empty but not null.
						instance.AttackSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 106:
						instance.DefenseSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 114:
						if(instance.DefenderType == null)
							instance.DefenderType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefenderType);
						continue;
					case 120:
						instance.SupportDefenderCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any byte not matched above starts a multi-byte or unexpected key.
						// ReadKey combines it with the following bytes into a field number and
						// wire type; for example, bytes 128, 1 give field 16 with varint wire
						// type.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
						switch (key.Field)
						{
							// Field number 0 is never valid in protobuf, so seeing it means the
							// stream is misaligned or corrupt.
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							// Fields 16 to 19 are recognised here by their decoded field number,
							// and continue moves the outer loop on to the next key.
							case 16:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 17:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportDefenderLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							// Inner cases are field numbers, not key bytes. Case 18 here is
							// SupportAttackerLimit and has nothing to do with key byte 18 (field
							// 2, Type) in the outer switch.
							case 18:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 19:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
										if(instance.SpecialWorldMapObjectType == null)
											instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
										else
											Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
								continue;
						}
						
						// Unknown fields are skipped according to their wire type, so messages
						// carrying fields this class does not know still parse. The break leaves
						// only the switch, and the loop reads the next key.
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
	
		/// <summary>
		/// Reads a varint length prefix, then runs the same field loop as Deserialize bounded to
		/// that many bytes. Because it reads stream.Position, the stream must support Position.
		/// </summary>
		public static DataBattleNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataBattleNetwork instance)
		{
			if(instance.AttackSupporters == null)
				instance.AttackSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			if(instance.DefenseSupporters == null)
				instance.DefenseSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			// The prefix is read as a 32-bit varint and widened to long, so the limit sum cannot
			// overflow int.
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// Example: prefix 12 read while the stream sits at position 40 gives limit 52, and the
			// loop ends when Position reaches 52.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing past the limit means a field's value ran across the message
					// boundary, which is reported as corruption.
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded loop, running out of data before the limit is an error,
				// since the prefix promised more bytes.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if(instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if(instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 40:
						instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.TimeInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.IsDestruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 66:
						if(instance.MainAttacker == null)
							instance.MainAttacker = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 74:
						if(instance.MainDefenderHero == null)
							instance.MainDefenderHero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderHero);
						continue;
					case 82:
						if(instance.MainDefenderCastle == null)
							instance.MainDefenderCastle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderCastle);
						continue;
					case 90:
						if(instance.MainDefenderNpc == null)
							instance.MainDefenderNpc = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderNpc);
						continue;
					case 98:
						instance.AttackSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 106:
						instance.DefenseSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 114:
						if(instance.DefenderType == null)
							instance.DefenderType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefenderType);
						continue;
					case 120:
						instance.SupportDefenderCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							case 16:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 17:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportDefenderLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 18:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 19:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
										if(instance.SpecialWorldMapObjectType == null)
											instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
										else
											Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
								continue;
						}
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
	
		/// <summary>
		/// Bounded like DeserializeLengthDelimited, but the caller supplies the length, for example
		/// when the prefix was read elsewhere. A length of 0 returns at once with only the two
		/// lists created.
		/// </summary>
		public static DataBattleNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataBattleNetwork instance)
		{
			if(instance.AttackSupporters == null)
				instance.AttackSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			if(instance.DefenseSupporters == null)
				instance.DefenseSupporters = new global::System.Collections.Generic.List<DataWorldMapHeroNetwork>();
			// The limit is relative to the current position, so the stream must already sit at the
			// message's first key byte.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if(instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if(instance.Position == null)
							instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 40:
						instance.SightRadius = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.TimeInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.IsDestruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 66:
						if(instance.MainAttacker == null)
							instance.MainAttacker = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainAttacker);
						continue;
					case 74:
						if(instance.MainDefenderHero == null)
							instance.MainDefenderHero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderHero);
						continue;
					case 82:
						if(instance.MainDefenderCastle == null)
							instance.MainDefenderCastle = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderCastle);
						continue;
					case 90:
						if(instance.MainDefenderNpc == null)
							instance.MainDefenderNpc = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.DeserializeLengthDelimited(stream, instance.MainDefenderNpc);
						continue;
					case 98:
						instance.AttackSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 106:
						instance.DefenseSupporters.Add(DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 114:
						if(instance.DefenderType == null)
							instance.DefenderType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.DefenderType);
						continue;
					case 120:
						instance.SupportDefenderCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							case 16:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 17:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportDefenderLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 18:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
		instance.SupportAttackerLimit = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
							case 19:
								if(key.WireType == SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
										if(instance.SpecialWorldMapObjectType == null)
											instance.SpecialWorldMapObjectType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
										else
											Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.SpecialWorldMapObjectType);
								continue;
						}
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
	
		/// <summary>
		/// Serializes this instance into a newly allocated array through SerializeToBytes.
		/// </summary>
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes fields in ascending field-number order, with no length prefix for the message
		/// itself. Each nested message is first serialized into a scratch buffer, because its
		/// length prefix must be written before its bytes.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, DataBattleNetwork instance)
		{
			// Borrows a pooled MemoryStream from ProtocolParser.Stack. It is reused for every
			// nested field and list item below and pushed back at the end.
			global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// Scalar fields are written even when zero or false, so a round trip always sets them
			// explicitly.
			stream.WriteByte(8);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			if(instance.Type != null)
			{
				stream.WriteByte(18);
				// Setting the length to 0 discards the previous nested field's bytes while keeping
				// the buffer's capacity.
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(ms, instance.Type);
				// The nested message's byte count becomes its varint length prefix, written right
				// after the key byte.
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				// GetBuffer returns the underlying array, which can be longer than the data
				// written, so only msLen bytes are copied.
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			if(instance.WorldMapObjectType != null)
			{
				stream.WriteByte(26);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(ms, instance.WorldMapObjectType);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			if(instance.Position != null)
			{
				stream.WriteByte(34);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(ms, instance.Position);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			stream.WriteByte(40);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SightRadius);
			stream.WriteByte(48);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeInSeconds);
			stream.WriteByte(56);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsDestruction);
			if(instance.MainAttacker != null)
			{
				stream.WriteByte(66);
				ms.SetLength(0);
				DataWorldMapHeroNetwork.Serialize(ms, instance.MainAttacker);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			if(instance.MainDefenderHero != null)
			{
				stream.WriteByte(74);
				ms.SetLength(0);
				DataWorldMapHeroNetwork.Serialize(ms, instance.MainDefenderHero);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			if(instance.MainDefenderCastle != null)
			{
				stream.WriteByte(82);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataWorldMapCastlesFullViewNetwork.Serialize(ms, instance.MainDefenderCastle);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			if(instance.MainDefenderNpc != null)
			{
				stream.WriteByte(90);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol.DataINpcFullViewNetwork.Serialize(ms, instance.MainDefenderNpc);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			// A null list and an empty list both write nothing, so either one reads back as an
			// empty list.
			if(instance.AttackSupporters != null)
				foreach (var item in instance.AttackSupporters)
				{					stream.WriteByte(98);
					ms.SetLength(0);
					DataWorldMapHeroNetwork.Serialize(ms, item);
					uint msLen = (uint) ms.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(ms.GetBuffer(), 0, (int)msLen);
				}
			if(instance.DefenseSupporters != null)
				foreach (var item in instance.DefenseSupporters)
				{					stream.WriteByte(106);
					ms.SetLength(0);
					DataWorldMapHeroNetwork.Serialize(ms, item);
					uint msLen = (uint) ms.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
					stream.Write(ms.GetBuffer(), 0, (int)msLen);
				}
			if(instance.DefenderType != null)
			{
				stream.WriteByte(114);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(ms, instance.DefenderType);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			stream.WriteByte(120);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SupportDefenderCount);
			// Field 16's key of 128 needs two varint bytes: 128 (low seven bits 0, with the
			// continuation bit set), then 1 (128 >> 7).
			stream.WriteByte(128);
			stream.WriteByte(1);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SupportAttackerCount);
			// Key 136 is 17 << 3, likewise written as bytes 136, 1.
			stream.WriteByte(136);
			stream.WriteByte(1);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SupportDefenderLimit);
			// Key 144 is 18 << 3, written as bytes 144, 1.
			stream.WriteByte(144);
			stream.WriteByte(1);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SupportAttackerLimit);
			if(instance.SpecialWorldMapObjectType != null)
			{
				// Key 154 is 19 << 3 | 2 for a length-delimited field, written as bytes 154, 1.
				stream.WriteByte(154);
				stream.WriteByte(1);
				ms.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(ms, instance.SpecialWorldMapObjectType);
				uint msLen = (uint) ms.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
				stream.Write(ms.GetBuffer(), 0, (int)msLen);
			}
			
			// Returns the scratch buffer to the pool so later Serialize calls can reuse it.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		/// <summary>
		/// Builds a fresh MemoryStream for each call and copies out exactly the written bytes with
		/// ToArray.
		/// </summary>
		public static byte[] SerializeToBytes(DataBattleNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes the whole message to an array first so its size is known, then writes that
		/// size as a varint prefix followed by the bytes. This is the form
		/// DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataBattleNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);

		}
	}
}
