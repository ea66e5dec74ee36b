/*
 * Plays a looping wheel rotation whose speed changes every few seconds. Awake starts the clip at a
 * random time and then runs a coroutine that steps the speed through a fixed list for as long as
 * the object lives.
 */
using System.Collections;
using UnityEngine;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.animations
{
	public class Mill2D3DAnimation : MonoBehaviour
	{
		private const int CHANGE_TIMEOUT = 3;

		private AnimationState wheel;
		private int velocityIndex;
		private readonly float[] velocities = new float[] { 1.0f, 0.6f, 0.3f, 0.5f, 0.75f, 1.2f, 1.5f, 1.1f, 0.8f};
		private int frameRateLength;
	
		public void Awake()
		{
			Animation animation = this.gameObject.GetComponent<Animation>();

			wheel = animation["Wheel_Rotation"];

			// Next(0, 1000) / 25 gives a start offset from 0 up to about 40 seconds. For example,
			// 500 gives 20.
			wheel.time = WarMath.Random.Next(0, 1000) / 25f;

			frameRateLength = this.velocities.Length;
		
			StartCoroutine(changeFramerate());
		}
		
		private IEnumerator changeFramerate()
		{
			for(;;)
			{
				wheel.speed = this.velocities[this.velocityIndex];
				// The index wraps after the ninth entry, so index 8 becomes 0 and the cycle
				// repeats.
				velocityIndex = (velocityIndex + 1) % frameRateLength;
				
				yield return new WaitForSeconds(CHANGE_TIMEOUT);
			}
		}
	}
}
