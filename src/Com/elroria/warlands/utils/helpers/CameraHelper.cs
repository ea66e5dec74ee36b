using UnityEngine;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Places world objects on a screen-space canvas: a world position as a point in the canvas's
	/// local space (origin at its centre), and the part of a world box that the camera sees.
	/// </summary>
	public static class CameraHelper
	{
		public static Vector2 WorldspacePositionInCanvasSpace(Camera camera, Vector3 worldPosition, RectTransform canvasRect)
		{
			Vector3 viewport = camera.WorldToViewportPoint(worldPosition);
			Vector2 size = canvasRect.rect.size;
			return new Vector2((viewport.x - 0.5f) * size.x, (viewport.y - 0.5f) * size.y);
		}

		/// <summary>
		/// The world-space box around the corners of the given box, each pulled into the camera's
		/// viewport at its own depth; its centre is the middle of what the camera shows of it.
		/// </summary>
		public static Bounds CalculateViewportSpaceBounds(Camera camera, Bounds worldBounds, RectTransform canvasRect)
		{
			Vector3 min = worldBounds.min;
			Vector3 max = worldBounds.max;
			Bounds result = new Bounds();
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
				Vector3 viewport = camera.WorldToViewportPoint(corner);
				viewport.x = Mathf.Clamp01(viewport.x);
				viewport.y = Mathf.Clamp01(viewport.y);
				Vector3 clamped = camera.ViewportToWorldPoint(viewport);
				if (i == 0)
				{
					result = new Bounds(clamped, Vector3.zero);
				}
				else
				{
					result.Encapsulate(clamped);
				}
			}
			return result;
		}
	}
}
