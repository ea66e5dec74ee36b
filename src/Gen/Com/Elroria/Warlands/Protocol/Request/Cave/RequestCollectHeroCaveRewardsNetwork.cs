using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Cave
{
	/// <summary>
	/// Request to collect the rewards of a hero back from a cave. Like RequestSendHeroToCaveNetwork
	/// it has a single varint field, HeroId, as field 1.
	/// </summary>
	[System.Serializable]
	public class RequestCollectHeroCaveRewardsNetwork : IProtoBuf
	{
		public int HeroId { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var ms = new MemoryStream(buffer))
			{
				while (true)
				{
					int b = ms.ReadByte();
					if (b == -1)
						break;
					if (b == 8)
					{
						HeroId = (int)ProtocolParser.ReadUInt64(ms);
						continue;
					}
					var key = ProtocolParser.ReadKey((byte)b, ms);
					if (key.Field == 0)
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(ms, key);
				}
			}
			return this;
		}

		public byte[] ToBytes()
		{
			using (var ms = new MemoryStream())
			{
				ms.WriteByte((byte)8);
				ProtocolParser.WriteUInt64(ms, (ulong)HeroId);
				return ms.ToArray();
			}
		}
	}
}
