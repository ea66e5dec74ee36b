/*
 * Carries the state of one war between an attacking and a defending alliance as a protocol buffer
 * message with sixteen fields. These cover ids, remaining time, honor totals, per-player honor
 * lists, leader and alliance names, and faction ids. Every static Deserialize overload ends in one
 * of two loops: one reads until the stream ends, the other stops at a byte limit. Both make sure
 * the two honor lists exist and then append to them. Serialize writes every integer field on each
 * call and writes strings only when they are non-null. It borrows a pooled MemoryStream from
 * ProtocolParser.Stack to length-prefix each nested tuple.
 */
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance
{

        [global::System.Serializable]
        public class DataAllianceWarNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public DataAllianceWarNetwork() {}
			#region Public Properties       
            /// <summary>
            /// Field 1, varint key 8. Fields 1 to 6 and 13 to 16 are all ints sent as varints.
            /// </summary>
            public int AttackerAllianceId { get; set;}

            public int DefenderAllianceId { get; set;}

            public int AllianceWarId { get; set;}

            public int RemainingTime { get; set;}

            public int AttackerTotalHonorGained { get; set;}

            public int DefenderTotalHonorGained { get; set;}

            /// <summary>
            /// Field 7. Each list element is sent as its own length-delimited entry with key 58,
            /// not as one packed block.
            /// </summary>
            public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> AttackerHonorPerPlayer { get; set;}

            /// <summary>
            /// Field 8, key 66, encoded the same way as the attacker list.
            /// </summary>
            public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> DefenderHonorPerPlayer { get; set;}

            public string AttackerLeaderName { get; set;}

            public string DefenderLeaderName { get; set;}

            /// <summary>
            /// Field 11 precedes AttackerAllianceName (field 12), so the alliance names are
            /// numbered defender first, unlike the leader names in fields 9 and 10.
            /// </summary>
            public string DefenderAllianceName { get; set;}

            public string AttackerAllianceName { get; set;}

            public int AttackerFactionId { get; set;}

            public int DefenderFactionId { get; set;}

            public int TotalAttackerAllianceHonor { get; set;}

            /// <summary>
            /// Field 16. Its key is 128, which needs two varint bytes, so decoding reaches it
            /// through ReadKey instead of a single-byte case.
            /// </summary>
            public int TotalDefenderAllianceHonor { get; set;}
  
			#endregion
		
			#region Implementation of IProto
			public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
				return Deserialize(buffer, this);
			}
			
			public static DataAllianceWarNetwork Deserialize(global::System.IO.Stream stream)
			{
				var instance = new DataAllianceWarNetwork();
				Deserialize(stream, instance);
				return instance;
			}
			
			public static DataAllianceWarNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
			{
				DataAllianceWarNetwork instance = new DataAllianceWarNetwork();
				DeserializeLengthDelimited(stream, instance);
				return instance;
			}
			
			public static DataAllianceWarNetwork DeserializeLength(global::System.IO.Stream stream, int length)
			{
				DataAllianceWarNetwork instance = new DataAllianceWarNetwork();
				DeserializeLength(stream, length, instance);
				return instance;
			}
			
			public static DataAllianceWarNetwork Deserialize(byte[] buffer)
			{
				var instance = new DataAllianceWarNetwork();
				using (var ms = new global::System.IO.MemoryStream(buffer))
					Deserialize(ms, instance);
				return instance;
			}

            public static DataAllianceWarNetwork Deserialize(byte[] buffer, DataAllianceWarNetwork instance)
            {
                using (var ms = new global::System.IO.MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
			
			/// <summary>
			/// Reads until ReadByte returns -1. Fields may arrive in any order, and a repeated
			/// scalar field overwrites the earlier value.
			/// </summary>
			public static DataAllianceWarNetwork Deserialize(global::System.IO.Stream stream, DataAllianceWarNetwork instance)
			{
				// The lists are only created when null and are never cleared. Decoding into a
				// reused instance, for example through ToObject, adds new tuples after the old
				// ones.
				if(instance.AttackerHonorPerPlayer == null)
					instance.AttackerHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				if(instance.DefenderHonorPerPlayer == null)
					instance.DefenderHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				while (true)
				{
					//Read the next/first key
					int n = stream.ReadByte();
					switch(n)
					{
					
						case -1:
							return instance;
                        // Single-byte keys are (field << 3) | wire type, so 8 is field 1 as a
                        // varint and 16 is field 2.
                        case 8:
                            // A negative int written as a sign-extended ulong takes ten bytes.
                            // With C#'s default unchecked conversion, the (int) cast keeps the low
                            // 32 bits, so -1 comes back as -1.
                            instance.AttackerAllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 16:
                            instance.DefenderAllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 24:
                            instance.AllianceWarId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 32:
                            instance.RemainingTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 40:
                            instance.AttackerTotalHonorGained = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 48:
                            instance.DefenderTotalHonorGained = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						// 58 is (7 << 3) | 2, a length-delimited field. The nested reader consumes
						// its own length prefix before decoding the tuple.
						case 58:
							instance.AttackerHonorPerPlayer.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
							continue;
					    case 66:
							instance.DefenderHonorPerPlayer.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
							continue;
						case 74:
							// Keys 74, 82, 90 and 98 are fields 9 to 12 with wire type 2, read as
							// length-prefixed strings.
							instance.AttackerLeaderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 82:
							instance.DefenderLeaderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
					    case 90:
							instance.DefenderAllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 98:
							instance.AttackerAllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 104:
                            instance.AttackerFactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 112:
                            instance.DefenderFactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 120:
                            instance.TotalAttackerAllianceHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						// Reached by every key not listed above, including the first byte of a
						// multi-byte key. ReadKey combines that byte with the bytes that follow to
						// give the full field number and wire type.
						default:
							var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)n, stream);
							if (key.Field == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							switch (key.Field)
							{
								default:
									SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
									break;
								// Field 16 arrives as bytes 128, 1. It is read only when its wire
								// type is varint.
								case 16:
									if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
										break;
                                    instance.TotalDefenderAllianceHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                    break;								
							}

							break;
					}
				}
			}

			/// <summary>
			/// Reads the varint byte count, then delegates to DeserializeLength, which bounds
			/// decoding to exactly that many bytes.
			/// </summary>
			public static DataAllianceWarNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataAllianceWarNetwork instance)
			{
				long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				if(instance.AttackerHonorPerPlayer == null)
					instance.AttackerHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				if(instance.DefenderHonorPerPlayer == null)
					instance.DefenderHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				return DeserializeLength(stream, (int)length, instance);
			}
			
			/// <summary>
			/// Same field handling as the unbounded Deserialize, but it stops at a byte limit so
			/// further data can follow in the stream.
			/// </summary>
			public static DataAllianceWarNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataAllianceWarNetwork instance)
			{
				if(instance.AttackerHonorPerPlayer == null)
					instance.AttackerHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				if(instance.DefenderHonorPerPlayer == null)
					instance.DefenderHonorPerPlayer = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
				// Needs a stream that reports Position. The limit is an absolute offset, for
				// example Position 40 plus length 25 gives 65.
				long limit = stream.Position + length;
				while (true)
				{
					// Stopping exactly at the limit ends the message. Passing it means the last
					// field ran over the declared length, which throws.
					if(stream.Position >= limit)
					{
						if(stream.Position == limit)
							return instance;
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					//Read the next field header
					int n = stream.ReadByte();
					// Running out of data before the limit is treated as truncation, not as the
					// normal end of the message.
					if(n == -1)
						throw new global::System.IO.EndOfStreamException();
					
					//Decode field header
					switch(n)
					{
					
                        case 8:
                            instance.AttackerAllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 16:
                            instance.DefenderAllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 24:
                            instance.AllianceWarId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 32:
                            instance.RemainingTime = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 40:
                            instance.AttackerTotalHonorGained = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 48:
                            instance.DefenderTotalHonorGained = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 58:
							instance.AttackerHonorPerPlayer.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
							continue;
					    case 66:
							instance.DefenderHonorPerPlayer.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
							continue;
						case 74:
							instance.AttackerLeaderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 82:
							instance.DefenderLeaderName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
					    case 90:
							instance.DefenderAllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 98:
							instance.AttackerAllianceName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
							continue;
						case 104:
                            instance.AttackerFactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 112:
                            instance.DefenderFactionId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						case 120:
                            instance.TotalAttackerAllianceHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
						default:
							// Field 16 and unknown fields are handled here as in the unbounded
							// loop.
							var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)n, stream);
							if (key.Field == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							switch (key.Field)
							{
								default:
									SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
									break;
								case 16:
									if (key.WireType != SilentOrbit.ProtocolBuffers.Wire.Varint)
										break;
                                    instance.TotalDefenderAllianceHonor = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                    break;								
							}

							break;
					}
				}
			}

			public byte[] ToBytes() {
				return DataAllianceWarNetwork.SerializeToBytes(this);
			}
			/// <summary>
			/// Writes fields in ascending field-number order. Integers go out even when 0, so a
			/// new, empty instance still produces keys and values for the ten int fields.
			/// </summary>
			public static void Serialize(global::System.IO.Stream stream, DataAllianceWarNetwork instance)
			{
                // The pooled stream is reused as scratch space for every nested tuple and is
                // pushed back at the end of the method.
                var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
				stream.WriteByte(8);
                // A negative id is sign-extended to a ulong, giving a ten-byte varint. A value of
                // 300 instead takes two bytes, 172 and 2.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerAllianceId);
				stream.WriteByte(16);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderAllianceId);
				stream.WriteByte(24);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceWarId);
				stream.WriteByte(32);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
				stream.WriteByte(40);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerTotalHonorGained);
				stream.WriteByte(48);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderTotalHonorGained);
				// A null list and an empty list both write nothing, so the receiving side ends up
				// with an empty list in either case.
				if (instance.AttackerHonorPerPlayer != null) {
                    foreach(var i in instance.AttackerHonorPerPlayer)
                    {
						stream.WriteByte(58);
						// Clears the scratch stream so each tuple's length counts only its own
						// bytes.
						msField.SetLength(0);
						Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField, i);
						// The tuple must be fully serialized first because its byte count has to
						// go before its body on the wire.
						uint ssF7 = (uint)msField.Length;
						SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ssF7);
						// GetBuffer can return an array longer than the data written, so only the
						// first ssF7 bytes are copied.
						stream.Write(msField.GetBuffer(), 0, (int)ssF7);
					}
				}
				if (instance.DefenderHonorPerPlayer != null) {
                    foreach(var i in instance.DefenderHonorPerPlayer)
                    {
						stream.WriteByte(66);
						msField.SetLength(0);
						Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField, i);
						uint ssF8 = (uint)msField.Length;
						SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ssF8);
						stream.Write(msField.GetBuffer(), 0, (int)ssF8);
					}
				}
				// Null strings are left out, so a reader keeps whatever value the instance already
				// had (null for a new one). An empty string is still written, as the key followed
				// by length 0.
				if (instance.AttackerLeaderName != null) {
					stream.WriteByte(74);
	                byte[] strBytesF9 = global::System.Text.Encoding.UTF8.GetBytes(instance.AttackerLeaderName);
	                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, strBytesF9);
				}
				if (instance.DefenderLeaderName != null) {
					stream.WriteByte(82);
	                byte[] strBytesF10 = global::System.Text.Encoding.UTF8.GetBytes(instance.DefenderLeaderName);
	                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, strBytesF10);
				}
				if (instance.DefenderAllianceName != null) {
					stream.WriteByte(90);
	                byte[] strBytesF11 = global::System.Text.Encoding.UTF8.GetBytes(instance.DefenderAllianceName);
	                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, strBytesF11);
				}
				if (instance.AttackerAllianceName != null) {
					stream.WriteByte(98);
	                byte[] strBytesF12 = global::System.Text.Encoding.UTF8.GetBytes(instance.AttackerAllianceName);
	                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, strBytesF12);
				}
				stream.WriteByte(104);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerFactionId);
				stream.WriteByte(112);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderFactionId);
				stream.WriteByte(120);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalAttackerAllianceHonor);
				// Field 16 as a varint has key 16 << 3 = 128, which as a varint is the two bytes
				// 128 and 1.
				stream.WriteByte(128);
				stream.WriteByte(1);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalDefenderAllianceHonor);
                // Returns the borrowed scratch stream so later Serialize calls can take it from
                // the pool again.
                SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			/// <summary>
			/// Builds the whole message in a fresh MemoryStream and returns a copy of exactly the
			/// bytes written.
			/// </summary>
			public static byte[] SerializeToBytes(DataAllianceWarNetwork instance) {
				using (var ms = new global::System.IO.MemoryStream())
				{
					DataAllianceWarNetwork.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// Serializes to an array first so the varint length prefix can be written before the
			/// body.
			/// </summary>
			public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataAllianceWarNetwork instance)
			{
				var data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
			#endregion
		}
	
}
