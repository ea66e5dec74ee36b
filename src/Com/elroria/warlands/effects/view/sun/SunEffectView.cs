/*
 * Applies a pending SetActivity request in Unity's Update, toggling the child object only when it
 * differs from the last applied state.
 */
using UnityEngine;

namespace com.elroria.warlands.effects.view.sun
{
    public class SunEffectView : WeatherEffectView
    {
        public void Update()
        {
            if(lastActivity != newActivity)
            {
                if(!newActivity)
                {
                    SetGameObjectActivity(false);
                }
                else
                {
                    SetGameObjectActivity(true);
                }
            }
        }
    }
}
