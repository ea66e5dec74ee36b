using System;
using System.Collections.Generic;
using System.IO;

namespace Core.Net
{
    /// <summary> The byte framing of packets on the socket, used by the client and the server
    /// stand-in alike: a 4-byte big-endian length of what follows, a 4-byte big-endian command
    /// id, then the message's protobuf bytes.
    /// </summary>
    public static class PacketFraming
    {
        public const int HeaderSize = 8;

        /// <summary> Largest frame accepted; a longer length means the stream is out of step. </summary>
        public const int MaxFrameSize = 16 * 1024 * 1024;

        public static byte[] Encode(BinaryServerCommand cmd)
        {
            byte[] frame = new byte[HeaderSize + cmd.Payload.Length];
            WriteInt(frame, 0, 4 + cmd.Payload.Length);
            WriteInt(frame, 4, cmd.CommandID);
            Buffer.BlockCopy(cmd.Payload, 0, frame, HeaderSize, cmd.Payload.Length);
            return frame;
        }

        /// <summary> Appends received bytes to the pending buffer and returns every complete
        /// packet in it; an incomplete tail stays pending.
        /// </summary>
        public static List<BinaryServerCommand> Decode(MemoryStream pending, byte[] bytes, int count)
        {
            pending.Seek(0, SeekOrigin.End);
            pending.Write(bytes, 0, count);

            var packets = new List<BinaryServerCommand>();
            byte[] data = pending.GetBuffer();
            int length = (int)pending.Length;
            int offset = 0;
            while (length - offset >= 4)
            {
                int frameLength = ReadInt(data, offset);
                if (frameLength < 4 || frameLength > MaxFrameSize)
                {
                    throw new InvalidDataException("Bad frame length " + frameLength);
                }
                if (length - offset - 4 < frameLength)
                {
                    break;
                }
                byte[] payload = new byte[frameLength - 4];
                Buffer.BlockCopy(data, offset + HeaderSize, payload, 0, payload.Length);
                packets.Add(new BinaryServerCommand(ReadInt(data, offset + 4), payload));
                offset += 4 + frameLength;
            }

            byte[] rest = new byte[length - offset];
            Buffer.BlockCopy(data, offset, rest, 0, rest.Length);
            pending.SetLength(0);
            pending.Write(rest, 0, rest.Length);
            return packets;
        }

        private static void WriteInt(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static int ReadInt(byte[] buffer, int offset)
        {
            return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
        }
    }
}
