using UnityEngine;

namespace com.elroria.warlands.utils.extensionMethods
{
	/// <summary>
	/// Helpers on a Transform's children.
	/// </summary>
	public static class TransformExtensions
	{
		/// <summary>
		/// Destroys every direct child (and so its subtree); the transform itself stays.
		/// </summary>
		public static void DestroyAllChildren(this Transform transform)
		{
			foreach (Transform child in transform)
			{
				Object.Destroy(child.gameObject);
			}
		}
	}
}
