/*
 * Moves this light around the origin on a circle of the given radius and aims it at the origin.
 * The day length and the night length each cover 180 degrees of the circle. Intensity and color
 * follow the light's height. Below radius times intensityFalloff it dims and shifts toward red as
 * green and blue are reduced.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.utils.components
{
    public class DayNightCycle : MonoBehaviour
    {

        //Your day/night length ratio. For example, day = 12 hours, night = 10 hours, your ratio is ( 12:10 )
        public float radius = 6.0F;
        public float gameDayRLSeconds = 10.0F;
        public float gameNightRLSeconds = 5.0F;
        public float intensityFalloff = 0.25f;
        private float gameTotalRLSeconds;
        private float timeRT; // keep track of your time
        private Light lightComponent;
        private Color initialColor;
		
		void Start()
		{
			lightComponent = GetComponent<Light>();
			initialColor = lightComponent.color;
			gameTotalRLSeconds = gameDayRLSeconds + gameNightRLSeconds;
		}

        void Update()
        {
            timeRT = (timeRT + Time.deltaTime) % gameTotalRLSeconds;

            // With a 10 s day and a 5 s night, at 12.5 s the day part is 180 and the night part is
            // 90, giving an angle of 270.
            var totalDayAngle = Mathf.Min(timeRT / gameDayRLSeconds, 1.0F) * 180;
            var totalNightAngle = timeRT < gameDayRLSeconds ? 0.0F : Mathf.Min((timeRT - gameDayRLSeconds)/ gameNightRLSeconds, 1.0F) * 180; 

            var angle = totalDayAngle + totalNightAngle;

            transform.position = Quaternion.Euler(0, 25, angle) * (radius * Vector3.right);
            transform.LookAt(Vector3.zero);

            var radiusFalloff = radius * intensityFalloff;
            var distanceFromCore = transform.position.y;
            lightComponent.intensity = Math.Min(distanceFromCore / radiusFalloff, 1.0f);
            var lightFalloff = distanceFromCore > radiusFalloff ? 0.0f : 1.0f - distanceFromCore / radiusFalloff;
            lightComponent.color = new Color(initialColor.r, initialColor.g - 0.5f * lightFalloff, initialColor.b - 1.0f * lightFalloff);
        }
    }
}
