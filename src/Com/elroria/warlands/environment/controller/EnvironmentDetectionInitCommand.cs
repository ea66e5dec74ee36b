/*
 * Starts environment setup as a one-shot sequence: register the supported environments, detect
 * which one the build targets, then bind and apply it.
 */
using com.elroria.warlands.environment.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace com.elroria.warlands.environment.controller
{
    public class EnvironmentDetectionInitCommand : AStrangeInitCommand
    {
        private ICommandBinding initializationBinding;

        public override void Execute()
        {
            // The order is required, because SetEnvironmentCommand looks up the detected type
            // among the environments registered by the first command.
            initializationBinding = commandBinder.Bind<EnvironmentInitializedSignal>().InSequence().Once();
            initializationBinding.To<SupportedEnvironmentsInitCommand>();
            initializationBinding.To<DetectEnvironmentCommand>();
            initializationBinding.To<SetEnvironmentCommand>();

            injectionBinder.GetInstance<EnvironmentInitializedSignal>().Dispatch();
        }
    }
}
