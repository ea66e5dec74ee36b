/*
 * Base for weather effect views. SetActivity only records the requested state in newActivity.
 * Subclasses compare it with lastActivity in Unity's Update and call SetGameObjectActivity, which
 * toggles the child object and records the applied state.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.effects.view
{
    public class WeatherEffectView : View
    {
        [SerializeField]
        protected GameObject childGameObject;

        protected bool lastActivity = false;
        protected bool newActivity = false;

        protected void SetGameObjectActivity(bool active)
        {
            // A change of the effect is logged (without the engine nothing shows it).
            if (childGameObject.activeSelf != active)
                Debug.Log(name + (active ? ": effect shown" : ": effect hidden"));
            childGameObject.SetActive(active);
            lastActivity = active;
        }

        public void SetActivity(bool active)
        {
            newActivity = active;
        }
    }
}
