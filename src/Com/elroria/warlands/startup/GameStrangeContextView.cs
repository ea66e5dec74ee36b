using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace com.elroria.warlands.startup
{
    /// <summary>
    /// The ContextView on the start scene's root object. Its Awake makes the one root context and
    /// launches it, which runs InitializeStrangeGameCommand.
    /// </summary>
    public class GameStrangeContextView : ContextView
    {
        protected virtual void Awake()
        {
            // The root object carries the context for the whole session, across scene loads.
            DontDestroyOnLoad(gameObject);

            context = new SingleContextSignalCommandMediationContext(this, ContextStartupFlags.MANUAL_LAUNCH);
            context.Launch();
        }
    }
}
