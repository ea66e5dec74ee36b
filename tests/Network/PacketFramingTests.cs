/*
 * Checks that PacketFraming.Encode and Decode round-trip server commands when the byte stream
 * arrives in arbitrary pieces, and that Decode throws on input it cannot frame. Each Decode call
 * gets the same MemoryStream, which holds the unfinished bytes of one call until the next call
 * completes them. A call returns only the packets it could complete.
 */
using System.IO;
using System.Linq;
using Core.Net;
using Xunit;

namespace Tests.Network
{
    public class PacketFramingTests
    {
        [Fact]
        public void PacketsSurviveArbitrarySplitsOfTheStream()
        {
            var first = new BinaryServerCommand(1002, new byte[] { 8, 1, 18, 2, 104, 105 });
            var second = new BinaryServerCommand(23, new byte[0]);
            // Both frames go back to back into one array, so the cuts at 10 and 20 can fall inside
            // a frame rather than between frames.
            byte[] stream = PacketFraming.Encode(first).Concat(PacketFraming.Encode(second)).ToArray();

            var pending = new MemoryStream();
            // The first chunk ends inside the first frame's payload, the second inside the second header.
            Assert.Empty(PacketFraming.Decode(pending, stream, 10));
            var got = PacketFraming.Decode(pending, stream.Skip(10).ToArray(), 10);
            Assert.Single(got);
            // The last call passes the remaining length, so the whole stream has been fed in by
            // the end.
            got.AddRange(PacketFraming.Decode(pending, stream.Skip(20).ToArray(), stream.Length - 20));

            Assert.Equal(new[] { 1002, 23 }, got.Select(p => p.CommandID));
            Assert.Equal(first.Payload, got[0].Payload);
            Assert.Empty(got[1].Payload);
            // After the last chunk, pending must hold nothing: every byte went into one of the two
            // packets.
            Assert.Equal(0, pending.Length);
        }

        [Fact]
        public void AFrameLengthOutOfStepIsRejected()
        {
            var pending = new MemoryStream();
            // These five bytes must make Decode throw InvalidDataException rather than be kept in
            // pending as an unfinished frame.
            Assert.Throws<InvalidDataException>(() => PacketFraming.Decode(pending, new byte[] { 0, 0, 0, 1, 9 }, 5));
        }
    }
}
