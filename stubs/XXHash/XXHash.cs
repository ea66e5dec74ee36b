// Replacement for com.runevision.hash.XXHash: a seeded 32-bit xxHash (xxHash32) of the values
// passed to GetHash, taken as little-endian 32-bit words.
using System;
using System.Buffers.Binary;

namespace com.runevision.hash
{
	public class XXHash
	{
		private const uint Prime1 = 2654435761U;
		private const uint Prime2 = 2246822519U;
		private const uint Prime3 = 3266489917U;
		private const uint Prime4 = 668265263U;
		private const uint Prime5 = 374761393U;

		private readonly uint seed;

		public XXHash(int seed)
		{
			this.seed = (uint)seed;
		}

		public uint GetHash(int x, int y)
		{
			Span<byte> data = stackalloc byte[8];
			BinaryPrimitives.WriteInt32LittleEndian(data, x);
			BinaryPrimitives.WriteInt32LittleEndian(data.Slice(4), y);
			return GetHash(data);
		}

		public uint GetHash(ReadOnlySpan<byte> data)
		{
			int index = 0;
			uint h;
			if (data.Length >= 16)
			{
				uint v1 = seed + Prime1 + Prime2;
				uint v2 = seed + Prime2;
				uint v3 = seed;
				uint v4 = seed - Prime1;
				for (; index + 16 <= data.Length; index += 16)
				{
					v1 = Round(v1, Lane(data, index));
					v2 = Round(v2, Lane(data, index + 4));
					v3 = Round(v3, Lane(data, index + 8));
					v4 = Round(v4, Lane(data, index + 12));
				}
				h = Rotl(v1, 1) + Rotl(v2, 7) + Rotl(v3, 12) + Rotl(v4, 18);
			}
			else
			{
				h = seed + Prime5;
			}
			h += (uint)data.Length;
			for (; index + 4 <= data.Length; index += 4)
				h = Rotl(h + Lane(data, index) * Prime3, 17) * Prime4;
			for (; index < data.Length; index++)
				h = Rotl(h + data[index] * Prime5, 11) * Prime1;
			h ^= h >> 15;
			h *= Prime2;
			h ^= h >> 13;
			h *= Prime3;
			h ^= h >> 16;
			return h;
		}

		private static uint Round(uint acc, uint lane)
		{
			return Rotl(acc + lane * Prime2, 13) * Prime1;
		}

		private static uint Lane(ReadOnlySpan<byte> data, int index)
		{
			return BinaryPrimitives.ReadUInt32LittleEndian(data.Slice(index));
		}

		private static uint Rotl(uint value, int count)
		{
			return (value << count) | (value >> (32 - count));
		}
	}
}
