/*
 * Registers the environment module's shared objects and commands with the Strange binders. The
 * model, data, path factory and path model are bound as singletons, so every injection receives
 * the same instance. Dispatching UpdateEnvironmentDataSignal runs UpdateEnvironmentDataCommand.
 */
using com.elroria.warlands.environment.controller;
using com.elroria.warlands.environment.model;
using com.elroria.warlands.environment.path.data;
using com.elroria.warlands.environment.path.factory;
using com.elroria.warlands.environment.path.model;
using com.elroria.warlands.environment.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.environment.config
{
    public class EnvironmentDetectionConfigCommand : AStrangeConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Singletons matter here: SetEnvironmentCommand writes into the same IEnvironmentData
            // and IEnvironmentPathModel that EnvironmentPathModel and UpdateEnvironmentDataCommand
            // later read.
            injectionBinder.Bind<IEnvironmentModel>().To<EnvironmentModel>().ToSingleton();
            injectionBinder.Bind<IEnvironmentData>().To<EnvironmentData>().ToSingleton();
            injectionBinder.Bind<IPathFactory>().To<PathFactory>().ToSingleton();
            injectionBinder.Bind<IEnvironmentPathModel>().To<EnvironmentPathModel>().ToSingleton();
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);

            commandBinder.Bind<UpdateEnvironmentDataSignal>().To<UpdateEnvironmentDataCommand>();
        }
    }
}
