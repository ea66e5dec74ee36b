using UnityEngine;

namespace com.elroria.warlands.tracking.components
{
	/// <summary>
	/// Scene object the tracking model keeps for timed measurements.
	/// </summary>
	public class TrackingMeasurementComponent : MonoBehaviour
	{
	}
}
