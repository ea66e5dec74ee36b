/*
 * Holds one alliance member record and converts it to and from the protocol buffers wire format
 * through SilentOrbit's ProtocolParser, with warning 1591 (missing XML docs) silenced for the
 * whole file. Incoming bytes go through one of three deserialize loops that share the same field
 * dispatch and differ only in where they stop: at end of stream, at a varint length prefix read
 * first, or at a length the caller gives. Nested rank and hex point messages are handed to their
 * own types' readers and writers. Serialize borrows a scratch MemoryStream from the parser's
 * shared Stack for nested messages and pushes it back when done.
 */
#pragma warning disable 1591
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api
{
    [global::System.Serializable]
    public class DataIAllianceMemberNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Leaves MemberPositions null; every deserialize method creates the list when it is null,
        /// and Serialize skips a null list.
        /// </summary>
        public DataIAllianceMemberNetwork() {
        }
        
        /// <summary>
        /// Field 1, varint, key byte 8 = (1 &lt;&lt; 3) | 0; a negative value goes out as a
        /// sign-extended ten-byte varint and comes back through the int cast on read.
        /// </summary>
        public int MembershipId { get; set; }
        
        /// <summary>
        /// Field 2, varint, key byte 16.
        /// </summary>
        public int AllianceId { get; set; }
        
        /// <summary>
        /// Field 3, nested length-delimited message, key byte 26 = (3 &lt;&lt; 3) | 2; left out of
        /// the output when null, and merged into an existing object on read rather than replaced.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork Rank { get; set; }
        
        /// <summary>
        /// Field 4, length-prefixed UTF-8 string, key byte 34; a null name is not written, so
        /// reading leaves the property as it was.
        /// </summary>
        public string MemberName { get; set; }
        
        /// <summary>
        /// Field 5, varint, key byte 40.
        /// </summary>
        public int MemberLevel { get; set; }
        
        /// <summary>
        /// Field 6, varint, key byte 48.
        /// </summary>
        public int MemberHonor { get; set; }
        
        /// <summary>
        /// Field 7, repeated: each element is its own length-delimited entry with key byte 58, and
        /// reading appends, so deserializing into an instance that already holds points adds to
        /// them.
        /// </summary>
        public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork> MemberPositions { get; set; }
        
        /// <summary>
        /// Field 8, varint, key byte 64.
        /// </summary>
        public int JoinDate { get; set; }
        
        /// <summary>
        /// Field 9, varint, key byte 72.
        /// </summary>
        public int LastOnlineTime { get; set; }
        
        /// <summary>
        /// Field 10, key byte 80, written with WriteBool on every serialize.
        /// </summary>
        public bool IsOnline { get; set; }
        
        /// <summary>
        /// Field 11, varint, key byte 88.
        /// </summary>
        public int WeeklyGemsDonation { get; set; }
        
        /// <summary>
        /// Field 12, varint, key byte 96.
        /// </summary>
        public int WeeklyResourceDonation { get; set; }
        
        /// <summary>
        /// Field 13, varint, key byte 104.
        /// </summary>
        public int TotalGemsDonation { get; set; }
        
        /// <summary>
        /// Field 14, varint, key byte 112.
        /// </summary>
        public int TotalResourceDonation { get; set; }
        /// <summary>
        /// Fills this object in place from the whole buffer, so values not present in the buffer
        /// keep what they had; returns the same object typed as the interface.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads a fresh instance until the stream ends, so the stream must hold exactly one
        /// message with nothing after it.
        /// </summary>
        public static DataIAllianceMemberNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataIAllianceMemberNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the body and stops at its end, which lets several
        /// messages sit back to back in one stream.
        /// </summary>
        public static DataIAllianceMemberNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataIAllianceMemberNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads exactly length bytes from the current position into a fresh instance.
        /// </summary>
        public static DataIAllianceMemberNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataIAllianceMemberNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static DataIAllianceMemberNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataIAllianceMemberNetwork();
            // The MemoryStream only wraps the buffer and is disposed once reading finishes.
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Merges the buffer into the given instance instead of starting from a blank one.
        /// </summary>
        public static DataIAllianceMemberNetwork Deserialize(byte[] buffer, DataIAllianceMemberNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Merges into instance: scalars and MemberName take the last value seen, Rank is merged
        /// into an existing object, and positions are appended.
        /// </summary>
        public static DataIAllianceMemberNetwork Deserialize(global::System.IO.Stream stream, DataIAllianceMemberNetwork instance)
        {
            // Created before the loop because the field 7 case adds to the list without a null
            // check.
            if(instance.MemberPositions == null)
                instance.MemberPositions = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork>();
            while (true)
            {
                // A return of -1 means end of stream; here that is the normal way out, while the
                // bounded readers treat it as truncated input.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Single-byte keys for known fields are matched directly and each case reads the
                // value type its wire type implies; for example 26 is field 3 with wire type 2, so
                // a length-prefixed nested message follows.
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits:
                        // -1 written as 0xFFFFFFFFFFFFFFFF comes back as -1.
                        instance.MembershipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        // Reusing an existing Rank merges the new bytes into it, so its fields
                        // missing from this message keep their old values.
                        if (instance.Rank == null)
                            instance.Rank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.Rank);
                        continue;
                    case 34:
                        instance.MemberName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 40:
                        instance.MemberLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.MemberHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 58:
                        // Each occurrence adds one new point; the list is never cleared during a
                        // read.
                        instance.MemberPositions.Add(Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 64:
                        instance.JoinDate = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.LastOnlineTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 80:
                        instance.IsOnline = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 88:
                        instance.WeeklyGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                        instance.WeeklyResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                        instance.TotalGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.TotalResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other key, including two-byte keys for field numbers above 15 and
                        // known fields arriving with an unexpected wire type, is decoded in full
                        // so its value can be skipped.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 is never valid in protobuf, so meeting it means the
                        // reader has lost its place in the data.
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // SkipKey moves past the value according to its wire type, so unknown
                        // fields are dropped and reading continues.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            
            return instance;
        }
        
        public static DataIAllianceMemberNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataIAllianceMemberNetwork instance)
        {
            if(instance.MemberPositions == null)
                instance.MemberPositions = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork>();
            // The prefix is the body size; adding Position turns it into an absolute end offset,
            // e.g. a prefix of 20 with the stream at offset 5 after it gives limit 25.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // Relies on the stream reporting Position; the loop ends once the body's bytes are
            // consumed.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Inside a declared length, running out of bytes means the input was cut short, so
                // this throws instead of returning a partial object.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.MembershipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        if (instance.Rank == null)
                            instance.Rank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.Rank);
                        continue;
                    case 34:
                        instance.MemberName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 40:
                        instance.MemberLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.MemberHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 58:
                        instance.MemberPositions.Add(Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 64:
                        instance.JoinDate = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.LastOnlineTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 80:
                        instance.IsOnline = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 88:
                        instance.WeeklyGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                        instance.WeeklyResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                        instance.TotalGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.TotalResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // A value that ran across the end leaves Position beyond limit; this rejects it
            // instead of letting the next message start in the middle of a field.
            if(stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        
        /// <summary>
        /// Same as the length-prefixed reader, except the caller supplies the body length instead
        /// of it being read from the stream.
        /// </summary>
        public static DataIAllianceMemberNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataIAllianceMemberNetwork instance)
        {
            if(instance.MemberPositions == null)
                instance.MemberPositions = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork>();
            // With the stream at offset 10 and length 12, reading stops at offset 22.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.MembershipId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        if (instance.Rank == null)
                            instance.Rank = Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.DeserializeLengthDelimited(stream, instance.Rank);
                        continue;
                    case 34:
                        instance.MemberName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 40:
                        instance.MemberLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.MemberHonor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 58:
                        instance.MemberPositions.Add(Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 64:
                        instance.JoinDate = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.LastOnlineTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 80:
                        instance.IsOnline = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 88:
                        instance.WeeklyGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                        instance.WeeklyResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                        instance.TotalGemsDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.TotalResourceDonation = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        /// <summary>
        /// Instance shortcut for SerializeToBytes.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes fields in ascending field-number order; every scalar is written even when zero,
        /// while Rank, MemberName and MemberPositions are skipped when null.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, DataIAllianceMemberNetwork instance)
        {
            // Borrows a scratch stream from the parser's shared Stack; it is reused for every
            // nested message below and pushed back at the end, so the pop and push must stay
            // paired.
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MembershipId)));
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.AllianceId)));
            // A nested message's length is unknown until it is written, so it is serialized into
            // the scratch stream first and its size is written as the prefix before the bytes are
            // copied.
            if (instance.Rank != null)
            {
                stream.WriteByte(26);
                // Resetting the length reuses the scratch buffer; without it, bytes from the
                // previous nested message would be counted and copied again.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Entity.Impl.DataAllianceRankNetwork.Serialize(msField, instance.Rank);
                uint length = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer exposes the whole backing array, which can be larger than the data, so
                // only length bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            if (instance.MemberName != null)
            {
                stream.WriteByte(34);
                // The prefix WriteBytes writes counts UTF-8 bytes, not characters: "é" is one
                // character but two bytes.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.MemberName));
            }
            stream.WriteByte(40);
            // Casting a negative int to ulong sign-extends it, so any negative level takes ten
            // bytes on the wire.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MemberLevel)));
            stream.WriteByte(48);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.MemberHonor)));
            if (instance.MemberPositions != null)
            {
                // Each point is written as a separate field 7 entry, and an empty list writes
                // nothing at all.
                foreach (var i in instance.MemberPositions)
                {
                    stream.WriteByte(58);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, i);
                    uint length = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            stream.WriteByte(64);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.JoinDate)));
            stream.WriteByte(72);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.LastOnlineTime)));
            stream.WriteByte(80);
            // WriteBool writes the flag even when false, matching the other always-written
            // scalars.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOnline);
            stream.WriteByte(88);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.WeeklyGemsDonation)));
            stream.WriteByte(96);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.WeeklyResourceDonation)));
            stream.WriteByte(104);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.TotalGemsDonation)));
            stream.WriteByte(112);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.TotalResourceDonation)));
            // Returns the scratch stream to the shared Stack so later Serialize calls can take it
            // again.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        /// <summary>
        /// Serializes into a new MemoryStream and ToArray copies out exactly the bytes written.
        /// </summary>
        public static byte[] SerializeToBytes(DataIAllianceMemberNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Builds the body as an array first because its length prefix has to come before it;
        /// DeserializeLengthDelimited reads this layout back.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataIAllianceMemberNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
#pragma warning restore 1591
