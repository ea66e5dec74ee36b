using UnityEngine;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Maths the views share: one random source, minimum and maximum of several values, table
	/// sampling and keeping a rectangle inside bounds.
	/// </summary>
	public static class WarMath
	{
		public static readonly System.Random Random = new System.Random();

		public static float Min(params float[] values)
		{
			return Mathf.Min(values);
		}

		public static float Max(params float[] values)
		{
			return Mathf.Max(values);
		}

		/// <summary>
		/// Reads the table at t (0 to 1 across its whole length), between two entries linearly; t
		/// outside that range reads the first or last entry.
		/// </summary>
		public static float Sample(float[] table, float t)
		{
			if (table.Length == 1)
			{
				return table[0];
			}
			float position = Mathf.Clamp01(t) * (table.Length - 1);
			int index = Mathf.Min(Mathf.FloorToInt(position), table.Length - 2);
			return Mathf.Lerp(table[index], table[index + 1], position - index);
		}

		/// <summary>
		/// The shift that moves a rectangle back inside the bounds, both given as world corners
		/// (bottom left, top left, top right, bottom right): along x when horizontal, else along y.
		/// Zero when it already fits; a rectangle larger than the bounds is aligned to their start.
		/// </summary>
		public static Vector3 ClampToBounds(Vector3[] corners, Vector3[] bounds, bool horizontal = false)
		{
			float min = horizontal ? corners[0].x : corners[0].y;
			float max = horizontal ? corners[2].x : corners[1].y;
			float boundsMin = horizontal ? bounds[0].x : bounds[0].y;
			float boundsMax = horizontal ? bounds[2].x : bounds[1].y;

			float offset = 0f;
			if (max > boundsMax)
			{
				offset = boundsMax - max;
			}
			if (min + offset < boundsMin)
			{
				offset = boundsMin - min;
			}
			return horizontal ? new Vector3(offset, 0f, 0f) : new Vector3(0f, offset, 0f);
		}
	}
}
