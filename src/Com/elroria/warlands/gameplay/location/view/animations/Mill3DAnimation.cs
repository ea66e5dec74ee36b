/*
 * Drives two animations on one object, a wheel and a head, both looping and blended at half
 * weight. After each sixty-second wait, the wheel's speed switches between 1.0 and 0.6. The head
 * then turns at 0.3 for four seconds before it pauses again.
 */
using System.Collections;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.animations
{
	public class Mill3DAnimation : MonoBehaviour
	{
		private const int MILL_CHANGE_TIME = 60;
		private const int STOP_HEAD_TIME = 4;

		private AnimationState wheel;
		private AnimationState head;

		private int velocityIndex;
		private readonly float[] velocities = new float[] { 1.0f, 0.6f };

		private int frameRateLength;

		private bool headStarted;
	
		public void Awake() 
		{
			Animation animation = this.gameObject.GetComponent<Animation>();
			
			this.wheel = animation["Wheel_Rotation"];
			this.head = animation["Head_Rotation"];

			wheel.wrapMode = WrapMode.Loop;
			head.wrapMode = WrapMode.Loop;
			
			wheel.enabled = true;
			head.enabled = true;
			
			wheel.weight = 0.5f;
			head.weight = 0.5f;
			
			// A speed of 0 keeps the head still until the first change, sixty seconds after Awake.
			head.speed = 0.0f;
			
			frameRateLength = this.velocities.Length;			

			StartCoroutine(changeFramerate());
		}
		
	
		
		private IEnumerator changeFramerate()
		{
			yield return new WaitForSeconds(MILL_CHANGE_TIME);			
			
			for(;;)
			{
				
				this.wheel.speed = this.velocities[this.velocityIndex];
				this.velocityIndex = (velocityIndex + 1) % this.frameRateLength;

				this.startHead();

				yield return new WaitForSeconds(MILL_CHANGE_TIME);
			}
		}

		private void startHead()
		{
			this.headStarted = true;
			this.head.speed = 0.3f;	
			StartCoroutine(this.stopHead());
		}

		private IEnumerator stopHead()
		{
			// The loop clears the flag and then waits. If startHead ran during the wait it set the
			// flag again, so the head keeps turning for another four seconds instead of stopping.
			while(this.headStarted)
			{
				this.headStarted = false;
				yield return new WaitForSeconds(STOP_HEAD_TIME);
				
			}
			this.head.speed = 0;
		}
		
		
	}
}
