using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.utils.extensionMethods
{
	/// <summary>
	/// Helpers on a GameObject's children and layer.
	/// </summary>
	public static class GameObjectExtensions
	{
		/// <summary>
		/// Destroys the object (at the end of the frame, as Object.Destroy does).
		/// </summary>
		public static void Destroy(this GameObject gameObject)
		{
			Object.Destroy(gameObject);
		}

		public static void DestroyAllChildren(this GameObject gameObject)
		{
			gameObject.transform.DestroyAllChildren();
		}

		/// <summary>
		/// Puts the object and everything below it on the layer.
		/// </summary>
		public static void SetLayerRecursive(this GameObject gameObject, int layer)
		{
			gameObject.layer = layer;
			foreach (Transform child in gameObject.transform)
			{
				child.gameObject.SetLayerRecursive(layer);
			}
		}

		/// <summary>
		/// The direct children, in sibling order.
		/// </summary>
		public static List<Transform> GetChildren(this GameObject gameObject)
		{
			List<Transform> children = new List<Transform>();
			foreach (Transform child in gameObject.transform)
			{
				children.Add(child);
			}
			return children;
		}

		/// <summary>
		/// How many direct children are active themselves.
		/// </summary>
		public static int GetActiveChildCount(this GameObject gameObject)
		{
			int count = 0;
			foreach (Transform child in gameObject.transform)
			{
				if (child.gameObject.activeSelf)
				{
					count++;
				}
			}
			return count;
		}
	}
}
