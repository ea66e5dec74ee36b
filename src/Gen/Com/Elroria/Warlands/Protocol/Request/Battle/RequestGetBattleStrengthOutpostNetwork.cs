/*
 * Encodes and decodes the outpost strength request, whose only field is OutpostId. ToObject wraps
 * the buffer in a MemoryStream and fills this instance through Deserialize, which reads until the
 * stream ends. Serialize always writes the id, and ToBytes returns what it wrote.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle {
  /// <summary>
  /// Request for the battle strength of the hero defending one outpost. OutpostId is field 1, a
  /// varint, as the hero request's HeroId.
  /// </summary>
  [global::System.Serializable]
  public class RequestGetBattleStrengthOutpostNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestGetBattleStrengthOutpostNetwork() {}

  public int OutpostId
  {
    get;
    set;
  }

    public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, this);
      return this;
    }

    public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthOutpostNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthOutpostNetwork instance) {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Byte 8 is field 1 with the varint wire type; a later field 1 overwrites the earlier
        // value.
        if (keyByte == 8) {
          instance.OutpostId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
          continue;
        }
        // Any other key, including field 1 with a different wire type, is decoded in full and its
        // value is skipped.
        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0)
          throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public byte[] ToBytes() {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, this);
        return ms.ToArray();
      }
    }

    public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Battle.RequestGetBattleStrengthOutpostNetwork instance) {
      // The id is written even when it is zero, so the smallest message is the two bytes 8, 0.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OutpostId);
    }
  }
}
