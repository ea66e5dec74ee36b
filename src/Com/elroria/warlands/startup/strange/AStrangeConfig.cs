using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.startup.strange
{
    /// <summary>
    /// Base of the StrangeIoC configs: each setup step does nothing unless a config overrides it.
    /// </summary>
    public abstract class AStrangeConfig : IStrangeConfig
    {
        public virtual void SetupBindings(IInjectionBinder injectionBinder)
        {
        }

        public virtual void SetupCommandBindings(ICommandBinder commandBinder)
        {
        }

        public virtual void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
        }

        public virtual void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
        {
        }

        /// <summary>
        /// One shared instance of T, made when it is first injected.
        /// </summary>
        protected void BindSingleton<T>(IInjectionBinder injectionBinder)
        {
            injectionBinder.Bind<T>().ToSingleton();
        }

        /// <summary>
        /// One shared instance of TImplementation, injected both as itself and as TInterface.
        /// </summary>
        protected void BindSingletonToInterface<TImplementation, TInterface>(IInjectionBinder injectionBinder)
        {
            injectionBinder.Bind<TImplementation>().Bind<TInterface>().To<TImplementation>().ToSingleton();
        }
    }
}
