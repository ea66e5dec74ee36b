using System;
using UnityEngine;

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

		/// <summary>
		/// Whole-number division of both numbers, e.g. a size of (5, 3) halved gives (2, 1).
		/// </summary>
		public static IntVector2 operator /(IntVector2 a, int divisor)
		{
			return new IntVector2(a.x / divisor, a.y / divisor);
		}

		public static implicit operator Vector2(IntVector2 a)
		{
			return new Vector2(a.x, a.y);
		}

		/// <summary>
		/// The direction as a vector of length 1, e.g. (0, 1) for (0, 7); zero stays zero.
		/// </summary>
		public Vector2 normalized
		{
			get { return ((Vector2)this).normalized; }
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
