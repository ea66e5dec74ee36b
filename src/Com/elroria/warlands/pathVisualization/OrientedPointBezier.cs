using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	/// <summary>
	/// An extension of the cubic bezier which adds orientation for positions along the curve.
	/// The orientation provided at a position is calculated with the provided up vector and the tangent at this point.
	/// This bezier caches its points in each time the sample amount is changed. The cached points can then be retrieved 
	/// with the method "GetOrientedPoints".
	/// </summary>
	public class OrientedPointBezier : CubicBezier3D
	{
		private OrientedPoint[] cachedOrientedPoints;
		private float[] cachedLengthTable;
		private bool cachedPointsDirty = true;
		private bool cachedLengthTableDirty = true;
		
		public OrientedPointBezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) : base(p0, p1, p2, p3) {}
		public OrientedPointBezier(Vector3[] point) : base(point) {}

		public override Vector3 P0 
		{
			get { return points[0]; }
			set { cachedPointsDirty = true; points[0] = value; }
		}

		public override Vector3 P1 
		{
			get { return points[1]; } 
			set { cachedPointsDirty = true; points[1] = value; }
		}

		public override Vector3 P2 
		{
			get { return points[2]; }
			set { cachedPointsDirty = true; points[2] = value; }
		}

		public override Vector3 P3 
		{
			get { return points[3]; }
			set { cachedPointsDirty = true; points[3] = value; }
		}

		public OrientedPoint[] GetOrientedPoints(int sampleAmount, bool cacheLengthArray = true)
		{
			// If sample amount changed, or another parameter was changed, cache the sampling.
			if (cachedPointsDirty || sampleAmount != cachedOrientedPoints.Length) {
				// Cache the points..
				CachePoints(sampleAmount);
				cachedLengthTableDirty = true;
			}
			//...and their lengths
			if (cacheLengthArray && cachedLengthTableDirty) {
				CacheLengthArray();	
				cachedLengthTableDirty = false;
			}

			// The flag is cleared only after sampling succeeds, so a second call with the same
			// amount returns the same cached array instance.
			cachedPointsDirty = false;
			// The caller receives the cached array itself, not a copy; changing its elements
			// changes the cache.
			return cachedOrientedPoints;
		}

		/// <summary>
		/// Returns null until GetOrientedPoints has run once with cacheLengthArray set.
		/// </summary>
		public float[] GetDistanceTable()
		{
			return cachedLengthTable;
		}
		
		/// <summary>
		/// Caches the oriented points.
		/// </summary>
		private void CachePoints(int sampleAmount)
		{
			// If array doesn't exit, or it's dirty because the sample amount is different
			// than the cached amount, refresh the array... 
			if (cachedOrientedPoints == null || sampleAmount != cachedOrientedPoints.Length) {
				cachedOrientedPoints = new OrientedPoint[sampleAmount];
			}
			
			// ... and refill it.
			Vector3 sampledPointPos = Vector3.zero;
			Quaternion sampledOrientation = Quaternion.identity;
			
			float t = 0f;
			// Spacing in t between samples, so the first sample lands at t = 0 and the last at t =
			// 1. With 25 samples this is 1/24, about 0.0417. A sample amount of 1 divides by zero.
			float amountSampleOffset = (1f / (sampleAmount - 1f));
			
			for(int i = 0; i < sampleAmount; i++) {
				t = amountSampleOffset * i;
				
				sampledPointPos = GetPoint(points, t);
				sampledOrientation = GetOrientation3D(points, t, Vector3.up);
				
				// t is stored with each point so later steps can look up its distance along the
				// curve.
				cachedOrientedPoints[i] = new OrientedPoint(sampledPointPos, sampledOrientation, t);
			}
		}
		
		private void CacheLengthArray()
		{
			// There is one length entry per gap between samples, so 25 points give 24 lengths.
			if (cachedLengthTable == null || cachedLengthTable.Length != (cachedOrientedPoints.Length - 1)) {
				cachedLengthTable = new float[cachedOrientedPoints.Length - 1];
			}
			
			CalculateSegmentLengthTable(cachedLengthTable, this);
		}

		/// <summary>
		/// Appends the oriented points of this bezier to the ones of another bezier.
		/// </summary>
		/// <returns>Returns the OrientedPoints.</returns>
		/// <param name="otherBezier">Other bezier.</param>
		public OrientedPoint[] AppendOrientedPoints(OrientedPointBezier otherBezier, int sampleAmount, out float[] distanceTable)
		{
			// The other bezier's points are prepended to this Bezier.
			List<OrientedPoint> combinedOrientedPoints = 
				new List<OrientedPoint>(otherBezier.GetOrientedPoints(sampleAmount));
			
			// Append the points.
			OrientedPoint[] newPath = GetOrientedPoints(sampleAmount);
			// The joint point appears twice: once as the other curve's last sample and once as
			// this curve's first.
			combinedOrientedPoints.AddRange(newPath);
			
			// Generate a combined distance array of the distance arrays, so it's possible to
			// interpolate values for UV mapping during extrusion
			List<float> combinedDistanceArray = new List<float>(otherBezier.cachedLengthTable.Length * 2);
			
			float prevCoordinate = 0f;
			for (int i = 0; i < otherBezier.cachedLengthTable.Length; i++) {
				combinedDistanceArray.Add(otherBezier.cachedLengthTable[i]);
				// After the loop this holds the other curve's final cumulative length, or 0 if its
				// table is empty.
				prevCoordinate = otherBezier.cachedLengthTable[i];
			}
			
			for (int i = 0; i < cachedLengthTable.Length; i++) {
				combinedDistanceArray.Add(cachedLengthTable[i] + prevCoordinate);
			}
			
			distanceTable = combinedDistanceArray.ToArray();
			
			return combinedOrientedPoints.ToArray();
		}
	}
}
