using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	/// <summary>
	/// A wrapper class to create and handle cubic bezier curves by positions.
	/// </summary>
	[System.Serializable]
	public class PositionCubicBezier3dHandler
	{
		[SerializeField]
		Vector3 p0;
		
		[SerializeField]
		Vector3 p1;
		
		[SerializeField]
		Vector3 p2;
		
		[SerializeField]
		Vector3 p3;
		
		/// <summary>
		/// Initialized this instance.
		/// </summary>
		public PositionCubicBezier3dHandler() {}
		
		public PositionCubicBezier3dHandler(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
		{
			CreateCurve(p0, p1, p2, p3);
		}
		
		/// <summary>
		/// Gets the bezier.
		/// </summary>
		/// <value>The bezier.</value>
		public OrientedPointBezier Bezier { get; private set; }
		
		/// <summary>
		/// Gets or sets the position of p0
		/// </summary>
		/// <value>The p0.</value>
		public Vector3 P0
		{
			get { return p0; }
			set
			{
				p0 = value;
				UpdateCurve();
			}
		}
		
		/// <summary>
		/// Gets or sets the position of p1
		/// </summary>
		/// <value>The p1.</value>
		public Vector3 P1
		{
			get { return p1; }
			set
			{
				p1 = value;
				UpdateCurve();
			}
		}
		
		/// <summary>
		/// Gets or sets the position of p2.
		/// </summary>
		/// <value>The p2.</value>
		public Vector3 P2
		{
			get { return p2; }
			set
			{
				p2 = value;
				UpdateCurve();
			}
		}
		
		/// <summary>
		/// Gets or sets the position of p3.
		/// </summary>
		/// <value>The p3.</value>
		public Vector3 P3
		{
			get { return p3; }
			set
			{
				p3 = value;
				UpdateCurve();
			}
		}
		
		/// <summary>
		/// Updates the curve.
		/// </summary>
		public void UpdateCurve()
		{
			if (Bezier == null) {
				// If for some reason the curve was never created, re-create one.
				CreateCurve(p0, p1, p2, p3);
			}
			else
			{
				// Manually change the positions, so we don't need to generate new objects
				// every time we change a curve.
				Bezier.P0 = p0;
				Bezier.P1 = p1;
				Bezier.P2 = p2;
				Bezier.P3 = p3;
			}
		}
		
		/// <summary>
		/// Keeps the fields and the bezier in step; Bezier is always replaced by a new instance
		/// here.
		/// </summary>
		private void CreateCurve(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
			
			Bezier = new OrientedPointBezier(p0, p1, p2, p3);
		}
	}
}
