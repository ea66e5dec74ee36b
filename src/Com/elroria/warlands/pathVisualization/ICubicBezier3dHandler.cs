/*
 * Holds the four control points of a cubic Bézier curve and a Bezier object. UpdateCurve takes no
 * arguments, so it can only work from this stored state.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public interface ICubicBezier3dHandler
	{
		Vector3 P0 { get; set; }

		Vector3 P1 { get; set; }

		Vector3 P2 { get; set; }

		Vector3 P3 { get; set; }

		OrientedPointBezier Bezier { get; set; }

		void UpdateCurve();
	}
}
