using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Invite
{
	/// <summary>
	/// The SetInviteCode core request: the invite code (a friend invite's token) that the player
	/// accepts. Written like the other core messages: field 1, a required string.
	/// </summary>
	public class SetInviteCodeRequestMsg : IProtoBuf
	{
		public string InviteCode { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var ms = new MemoryStream(buffer))
				return Deserialize(ms, this);
		}

		public static SetInviteCodeRequestMsg Deserialize(Stream stream, SetInviteCodeRequestMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				if (keyByte == 10)
				{
					instance.InviteCode = ProtocolParser.ReadString(stream);
					continue;
				}
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			if (InviteCode == null)
				throw new ProtocolBufferException("InviteCode is required by the proto specification.");
			using (var ms = new MemoryStream())
			{
				ms.WriteByte((byte)10);
				ProtocolParser.WriteBytes(ms, System.Text.Encoding.UTF8.GetBytes(InviteCode));
				return ms.ToArray();
			}
		}
	}
}
