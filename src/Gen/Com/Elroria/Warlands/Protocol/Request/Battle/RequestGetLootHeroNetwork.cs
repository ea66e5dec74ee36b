/*
 * Holds and encodes the hero loot request, with the parsing loop written inline in ToObject, which
 * reads the whole buffer into this instance and returns it. Key byte 8 sets HeroId, and a repeated
 * occurrence overwrites it. Every other key is checked for field 0 and then skipped.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle {
  /// <summary>
  /// Request for the loot one hero carries (answered by ResponseGetLootHeroNetwork). HeroId is
  /// field 1, a varint, as in the hero's battle strength request.
  /// </summary>
  [global::System.Serializable]
  public class RequestGetLootHeroNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public int HeroId { get; set; }

    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      using (var stream = new global::System.IO.MemoryStream(buffer)) {
        while (true) {
          int keyByte = stream.ReadByte();
          if (keyByte == -1)
            break;
          if (keyByte == 8) {
            HeroId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          }
          var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
          if (key.Field == 0)
            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
      }
      return this;
    }

    public byte[] ToBytes() {
      using (var stream = new global::System.IO.MemoryStream()) {
        // HeroId is always written, so the output is never shorter than two bytes.
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)HeroId);
        return stream.ToArray();
      }
    }
  }
}
