/*
 * Turns the detected EnvironmentType into its registered IEnvironment and binds that instance as
 * the IEnvironment singleton for later injections. It hands the instance to the path model. It
 * then copies the environment's CDN subdomain and the current platform's asset bundle folder name
 * into the shared environment data.
 */
using System;
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.model;
using com.elroria.warlands.environment.path.data;
using com.elroria.warlands.environment.path.model;
using com.elroria.warlands.platform.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.environment.controller
{
    public class SetEnvironmentCommand : Command
    {
        private IEnvironment detectedEnvironment;

        [Inject]
        public IEnvironmentModel EnvironmentModel { private get; set; }

        [Inject]
        public IEnvironmentPathModel EnvironmentPathModel { private get; set; }
        
        [Inject]
        public IEnvironmentData EnvironmentData { private get; set; }

        [Inject]
        public IPlatformModel PlatformModel { private get; set; }

        public override void Execute()
        {
            detectedEnvironment = EnvironmentModel.GetEnvironmentByType(EnvironmentModel.DetectedEnvironment);

            // Null here means the detected type was never registered, so setup stops with an
            // exception instead of going on without an environment.
            if (detectedEnvironment == null)
            {
                throw new Exception("Failed to detect/get environment");
            }

            injectionBinder.Bind<IEnvironment>().To(detectedEnvironment).ToSingleton();

            EnvironmentPathModel.Environment = detectedEnvironment;

            UpdateEnvironmentData();
        }

        private void UpdateEnvironmentData()
        {
            // Reads back the instance bound in Execute, which is the same object held in the
            // field.
            IEnvironment detectedEnvironment = injectionBinder.GetInstance<IEnvironment>();

            EnvironmentData.CdnSubDomain = detectedEnvironment.CdnSubdomain;
            EnvironmentData.Platform = PlatformModel.CurrentPlatform.AssetBundleFolderName;
        }
    }
}
