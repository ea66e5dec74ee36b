/*
 * Registers one instance of each environment class under its EnvironmentType in the shared
 * environment model, so later lookups by the detected type can find it.
 */
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.environment.controller
{
    public class SupportedEnvironmentsInitCommand : Command
    {
        [Inject]
        public IEnvironmentModel EnvironmentModel { get; set; }

        public override void Execute()
        {
            // A type missing here makes GetEnvironmentByType return null and SetEnvironmentCommand
            // throw. Registering a type twice keeps the later instance.
            EnvironmentModel.RegisterEnvironment(EnvironmentType.Live, new LiveEnvironment());
            EnvironmentModel.RegisterEnvironment(EnvironmentType.QaTest, new QaTestEnvironment());
            EnvironmentModel.RegisterEnvironment(EnvironmentType.DevelopmentUnityEditor, new DevelopmentUnityEditorEnvironment());
            EnvironmentModel.RegisterEnvironment(EnvironmentType.PreClient, new PreclientEnvironment());
            EnvironmentModel.RegisterEnvironment(EnvironmentType.DevelopmentDevice, new DevelopmentDeviceEnvironment());
        }
    }
}
