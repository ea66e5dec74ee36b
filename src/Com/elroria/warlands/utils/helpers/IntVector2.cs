using System;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// A pair of whole numbers: a tile or hex coordinate, a grid size or a segment count. A value type
	/// that compares by its two numbers, so it serves as a dictionary key and in Equals checks.
	/// </summary>
	[Serializable]
	public struct IntVector2 : IEquatable<IntVector2>
	{
		public int x;
		public int y;

		public static readonly IntVector2 zero = new IntVector2(0, 0);
		public static readonly IntVector2 one = new IntVector2(1, 1);

		public IntVector2(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public IntVector2(IntVector2 other) : this(other.x, other.y)
		{
		}

		public static IntVector2 operator +(IntVector2 a, IntVector2 b)
		{
			return new IntVector2(a.x + b.x, a.y + b.y);
		}

		public static IntVector2 operator -(IntVector2 a, IntVector2 b)
		{
			return new IntVector2(a.x - b.x, a.y - b.y);
		}

		public static IntVector2 operator *(IntVector2 a, int factor)
		{
			return new IntVector2(a.x * factor, a.y * factor);
		}

		public static bool operator ==(IntVector2 a, IntVector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(IntVector2 a, IntVector2 b)
		{
			return !(a == b);
		}

		public bool Equals(IntVector2 other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is IntVector2 && this == (IntVector2)obj;
		}

		public override int GetHashCode()
		{
			return (x * 397) ^ y;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
