/*
 * Rain view whose two particle systems are taken from serialized objects in Awake. In Update it
 * applies pending SetActivity requests: on activation it shows the child object; on deactivation
 * it pauses and then stops both systems and hides the child.
 */
using UnityEngine;

namespace com.elroria.warlands.locationViewEffects.view
{
    public class RainEffectView : com.elroria.warlands.effects.view.WeatherEffectView
    {
        [SerializeField]
        private GameObject rainParticlesGameObject;

        [SerializeField]
        private GameObject rainDropGameObject;

        private ParticleSystem rainParticles;
        private ParticleSystem rainDropParticles;

        private float initialRainEmmision;
        private float rainDropsInitialEmmision;

        public void Awake()
        {
            rainParticles = rainParticlesGameObject.GetComponent<ParticleSystem>();
            rainDropParticles = rainDropGameObject.GetComponent<ParticleSystem>();
            // Starts hidden and stopped, so rain appears only once a Rain status arrives.
            DisableRain();
        }

        public void Update()
        {
            if(lastActivity != newActivity)
            {
                if(!newActivity)
                {
                    FadeOutParticles();
                }
                else
                {
                    SetGameObjectActivity(true);
                }
            }
        }

        private void FadeOutParticles()
        {
            // Pausing freezes both systems first; DisableRain then hides the child object and
            // stops them.
            rainParticles.Pause();
            rainDropParticles.Pause();
            DisableRain();
        }

        private void DisableRain()
        {
            SetGameObjectActivity(false);
            ResetEmmisionRate();
        }

        private void ResetEmmisionRate()
        {
            rainParticles.Stop();
            rainDropParticles.Stop();
        }
    }
}
