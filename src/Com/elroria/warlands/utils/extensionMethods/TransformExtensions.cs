using UnityEngine;

namespace com.elroria.warlands.utils.extensionMethods
{
	/// <summary>
	/// Helpers on a Transform's children.
	/// </summary>
	public static class TransformExtensions
	{
		/// <summary>
		/// Destroys every direct child (and so its subtree); the transform itself stays. The children
		/// leave it at once (the engine destroys them at the end of the frame), so a list laid out
		/// again in the same frame holds only the new ones.
		/// </summary>
		public static void DestroyAllChildren(this Transform transform)
		{
			var children = new System.Collections.Generic.List<Transform>();
			foreach (Transform child in transform)
			{
				children.Add(child);
			}
			foreach (Transform child in children)
			{
				child.SetParent(null, false);
				Object.Destroy(child.gameObject);
			}
		}
	}
}
