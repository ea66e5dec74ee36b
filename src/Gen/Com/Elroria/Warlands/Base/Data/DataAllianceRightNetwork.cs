/*
 * Encodes and decodes one alliance right as a protocol buffer message. The message has a single
 * field, field 1, which holds a varint of the DataAllianceRightType number. The static Deserialize
 * overloads either read until the stream ends or read up to a given byte length. Both loops set
 * Value from key byte 8 and skip any other field. Serialize always writes that one field, and
 * SerializeLengthDelimited puts a varint byte count in front of it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Data
{

        [global::System.Serializable]
        public class DataAllianceRightNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public DataAllianceRightNetwork() {}

			#region Public Properties       
            /// <summary>
            /// Field 1 on the wire. A new instance holds 0, which is CHANGE_ALLIANCE_PUBLIC_STATE,
            /// so a message without field 1 decodes as that right.
            /// </summary>
            public DataAllianceRightType Value { get; set;}
                /// <summary>
                /// The numbers here are the values sent on the wire, so renumbering a member
                /// changes what existing bytes mean.
                /// </summary>
                public enum DataAllianceRightType
                {
                    CHANGE_ALLIANCE_PUBLIC_STATE = 0,
                    
                    DELETE_ALLIANCE = 1,
                    
                    APPOINT_NEW_LEADER = 2,
                    
                    MANAGE_DEPUTIES = 3,
                    
                    CHANGE_ALLIANCE_NAME = 4,
                    
                    MANAGE_DIPLOMATS = 5,
                    
                    MANAGE_MEMBERS = 6,
                    
                    USE_ALLIANCE_RESOURCES = 7,
                    
                    ACCEPT_JOIN_APPLICATIONS = 8,
                    
                    CHANGE_DESCRIPTIONS = 9,
                    
                    MANAGE_DIPLOMACIES = 10,
                    
                    SEND_ALLIANCE_MAIL = 11,
                    
                    DONATE_RESOURCES = 12,
                    
                    LEAVE_ALLIANCE = 13,
                    
                    MANAGE_LEADERS = 14,
                    
                    CHANGE_WAR_DESCRIPTION = 15,
                    
                    START_RESEARCH = 16
                }
  
			#endregion
		
			#region Implementation of IProto
			/// <summary>
			/// Fills this existing instance rather than a new one, so Value keeps its old number if
			/// the buffer lacks field 1.
			/// </summary>
			public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
				return Deserialize(buffer, this);
			}
			
			public static DataAllianceRightNetwork Deserialize(global::System.IO.Stream stream)
			{
				var instance = new DataAllianceRightNetwork();
				Deserialize(stream, instance);
				return instance;
			}
			
			public static DataAllianceRightNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
			{
				DataAllianceRightNetwork instance = new DataAllianceRightNetwork();
				DeserializeLengthDelimited(stream, instance);
				return instance;
			}
			
			public static DataAllianceRightNetwork DeserializeLength(global::System.IO.Stream stream, int length)
			{
				DataAllianceRightNetwork instance = new DataAllianceRightNetwork();
				DeserializeLength(stream, length, instance);
				return instance;
			}
			
			public static DataAllianceRightNetwork Deserialize(byte[] buffer)
			{
				var instance = new DataAllianceRightNetwork();
				using (var ms = new global::System.IO.MemoryStream(buffer))
					Deserialize(ms, instance);
				return instance;
			}

            public static DataAllianceRightNetwork Deserialize(byte[] buffer, DataAllianceRightNetwork instance)
            {
                using (var ms = new global::System.IO.MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
			
			/// <summary>
			/// Runs until ReadByte returns -1, so the whole rest of the stream is treated as one
			/// message. A repeated field 1 overwrites the earlier value.
			/// </summary>
			public static DataAllianceRightNetwork Deserialize(global::System.IO.Stream stream, DataAllianceRightNetwork instance)
			{
				while (true)
				{
					//Read the next/first key
					int n = stream.ReadByte();
					switch(n)
					{
					
						case -1:
							return instance;
						// Key 8 is field 1 (1 << 3) with wire type 0 (varint). The cast does no
						// range check, so a wire value of 20 becomes an unnamed
						// DataAllianceRightType value.
						case 8:
							instance.Value = (DataAllianceRightNetwork.DataAllianceRightType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
							continue;
						default:
							// Any other first byte starts an unknown or multi-byte key. Field 0
							// cannot occur in valid data, so it aborts the read; other fields are
							// skipped by their wire type.
							var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)n, stream);
							if (key.Field == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
							break;
					}
				}
			}

			public static DataAllianceRightNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataAllianceRightNetwork instance)
			{
				// The varint prefix gives the body size in bytes. It is cast to int for
				// DeserializeLength.
				long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
				return DeserializeLength(stream, (int)length, instance);
			}
			
			
			public static DataAllianceRightNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataAllianceRightNetwork instance)
			{
				// Needs a stream that reports Position. Decoding stops at the absolute offset
				// where this message ends.
				long limit = stream.Position + length;
				while (true)
				{
					// Landing exactly on the limit ends the message. Overshooting means a field
					// ran across the boundary, so an exception is thrown.
					if(stream.Position >= limit)
					{
						if(stream.Position == limit)
							return instance;
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
					}
					//Read the next field header
					int n = stream.ReadByte();
					// Inside a length-bounded message, the stream ending before the limit is an
					// error, unlike in the unbounded Deserialize loop.
					if(n == -1)
						throw new global::System.IO.EndOfStreamException();
					
					//Decode field header
					switch(n)
					{
					
						case 8:
							instance.Value = (DataAllianceRightNetwork.DataAllianceRightType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
							continue;
						default:
							var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)n, stream);
							if (key.Field == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
							break;
					}
				}
			}

			public byte[] ToBytes() {
				return DataAllianceRightNetwork.SerializeToBytes(this);
			}
			/// <summary>
			/// Writes Value every time, even when it is 0. For example, MANAGE_DIPLOMATS (5)
			/// becomes the two bytes 8, 5.
			/// </summary>
			public static void Serialize(global::System.IO.Stream stream, DataAllianceRightNetwork instance)
			{
                // Takes a MemoryStream from the shared ProtocolParser pool and returns it before
                // leaving, so the pool keeps the same number of streams.
                var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
				stream.WriteByte(8);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)(int)instance.Value);
                SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
			}

			public static byte[] SerializeToBytes(DataAllianceRightNetwork instance) {
				using (var ms = new global::System.IO.MemoryStream())
				{
					DataAllianceRightNetwork.Serialize(ms, instance);
					return ms.ToArray();
				}
			}

			/// <summary>
			/// Serializes to a temporary array first so the length is known. A two-byte body such
			/// as 8, 5 goes out as 2, 8, 5.
			/// </summary>
			public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataAllianceRightNetwork instance)
			{
				var data = SerializeToBytes(instance);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
			#endregion
		}
	
}
