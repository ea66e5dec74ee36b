using com.elroria.warlands.externalLogging.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.injector.api;

namespace com.elroria.warlands.externalLogging.config
{
    /// <summary>
    /// Binds the one SendExtLogMessageSignal that GGLogInitCommand connects GGLog to.
    /// </summary>
    public class ExternalLoggingConfig : AStrangeConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            BindSingleton<SendExtLogMessageSignal>(injectionBinder);
        }
    }
}
