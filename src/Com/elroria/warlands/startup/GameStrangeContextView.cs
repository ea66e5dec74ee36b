using com.elroria.warlands.startup.signal;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.startup
{
    /// <summary>
    /// The ContextView on the start scene's root object. Its Awake makes the one root context and
    /// launches it, which runs InitializeStrangeGameCommand. As the game loop's object it passes the
    /// device's back button, each passed second, the application's return from the background and
    /// its own end on as the startup signals.
    /// </summary>
    public class GameStrangeContextView : ContextView
    {
        private float secondTimer;

        protected virtual void Awake()
        {
            // The root object carries the context for the whole session, across scene loads.
            DontDestroyOnLoad(gameObject);

            context = new SingleContextSignalCommandMediationContext(this, ContextStartupFlags.MANUAL_LAUNCH);
            context.Launch();
        }

        protected virtual void Update()
        {
            // The Android back button arrives as the Escape key.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GetSignal<BackButtonPressedSignal>().Dispatch();
            }
            secondTimer += Time.unscaledDeltaTime;
            if (secondTimer >= 1f)
            {
                secondTimer -= 1f;
                GetSignal<UpdateEachSecondSignal>().Dispatch();
            }
        }

        /// <summary>
        /// The engine calls this when the application goes to the background (true) and when it
        /// comes back (false).
        /// </summary>
        protected virtual void OnApplicationPause(bool pauseStatus)
        {
            if (!pauseStatus)
            {
                GetSignal<ApplicationResumedSignal>().Dispatch();
            }
        }

        protected override void OnDestroy()
        {
            if (context != null)
            {
                GetSignal<GameLoopDestroyedSignal>().Dispatch();
            }
            base.OnDestroy();
        }

        private T GetSignal<T>()
        {
            return ((IInjectionBinderProvider)context).InjectionBinder.GetInstance<T>();
        }
    }
}
