/*
 * Builds a one-shot sequence of environment detectors bound to EnvironmentDetectedSignal, then
 * fires it.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using com.elroria.warlands.environment.signal;

namespace com.elroria.warlands.environment.controller
{
    public class DetectEnvironmentCommand : Command
    {
        private ICommandBinding initializationBinding;

        public override void Execute()
        {
            // In a Strange sequence, a command calling Fail stops the remaining ones. The first
            // detector whose compile symbol is defined therefore wins, and
            // DetectFallbackEnvironmentCommand runs only when none matched. Once removes the
            // binding after it fires.
            initializationBinding = commandBinder.Bind<EnvironmentDetectedSignal>().InSequence().Once();
            initializationBinding.To<DetectQaTestEnvironmentCommand>();
            initializationBinding.To<DetectPreClientEnvironmentCommand>();
            initializationBinding.To<DetectLiveEnvironmentCommand>();
            initializationBinding.To<DetectDevelopmentDeviceEnvironmentCommand>();
            initializationBinding.To<DetectDevelopmentUnityEditorEnvironmentCommand>();
            initializationBinding.To<DetectFallbackEnvironmentCommand>();

            injectionBinder.GetInstance<EnvironmentDetectedSignal>().Dispatch();
        }
    }
}
