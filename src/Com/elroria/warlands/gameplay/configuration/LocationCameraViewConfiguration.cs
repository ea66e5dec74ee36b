using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// Camera settings of the castle location: its tilt angle in degrees, from which the location
	/// view configuration works out how much the ground is stretched.
	/// </summary>
	[Serializable]
	public class LocationCameraViewConfiguration
	{
		[SerializeField]
		float angle;

		public float Angle {
			get {
				return angle;
			}
		}
	}
}
