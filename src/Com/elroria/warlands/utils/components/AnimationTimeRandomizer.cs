using UnityEngine;

namespace com.elroria.warlands.utils.components
{
	/// <summary>
	/// Starts every animation state at a random phase, so identical copies do not move in lockstep.
	/// </summary>
	[RequireComponent(typeof(Animation))]
	public class AnimationTimeRandomizer : MonoBehaviour
	{
		protected void Start()
		{
			// Get the animation component
			var anim = GetComponent<Animation> ();

			// Check if it exists:
			if (anim != null)
			{
				// Loop through states: 
				foreach (AnimationState state in anim)
				{
					// Random.value lies between 0 and 1 inclusive, which covers one full cycle of
					// each state.
					state.normalizedTime = Random.value;
				}
			}
		}
	}
}
