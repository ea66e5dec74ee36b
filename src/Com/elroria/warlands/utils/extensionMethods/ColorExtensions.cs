using UnityEngine;

namespace com.elroria.warlands.utils.extensionMethods
{
	/// <summary>
	/// Colour helpers for rich text.
	/// </summary>
	public static class ColorExtensions
	{
		/// <summary>
		/// "#RRGGBBAA", as rich text color tags take it.
		/// </summary>
		public static string GetHexColor(this Color color)
		{
			return "#" + ColorUtility.ToHtmlStringRGBA(color);
		}
	}
}
