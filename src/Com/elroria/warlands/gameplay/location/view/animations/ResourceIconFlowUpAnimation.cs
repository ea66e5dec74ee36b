/*
 * Moves an icon along a randomized, drifting path that is turned to match the camera's heading,
 * then destroys it soon afterwards. Nothing moves until the camera provider is assigned, because
 * that setter builds the velocity.
 */
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.animations
{
	public class ResourceIconFlowUpAnimation : MonoBehaviour
	{	
		
		private const float SpeedY = 800;
		private const int MaxDistance = 800;
		
		private Vector3 forceVector;
		private float distanceTraveled;
		
		private float accelerationX;

	    private bool cameraSet;

		public IGameCameraProviderReader GameCameraProviderReader
		{
			set
			{
				// x falls roughly between -200 and 200 and the sideways drift between -1 and 1.
				// The forward component is 800, and the whole vector is then turned by the
				// camera's yaw.
				forceVector.x = WarMath.Random.Next(-50000, 50000) / 250f;
				accelerationX = WarMath.Random.Next(-50000, 50000) / 50000f;
				forceVector.z = SpeedY;
			    
                Camera activeCamera = value.ActiveGameCamera;
				forceVector = Quaternion.AngleAxis(activeCamera.transform.rotation.eulerAngles.y, Vector3.up) * forceVector;

                cameraSet = true;
			}
		}

		public void Update() 
		{
            if (!cameraSet)
                return;

			transform.position += forceVector * Time.deltaTime;
			
			distanceTraveled += SpeedY * Time.deltaTime;
			
			forceVector += accelerationX * transform.right;
			
			// distanceTraveled grows by 800 per second and is compared with 800, so the object is
			// destroyed after a little over one second of frame time.
			if(distanceTraveled > SpeedY) 
			{
				Destroy(this.gameObject);
				
			}
			
		}
	}
}
