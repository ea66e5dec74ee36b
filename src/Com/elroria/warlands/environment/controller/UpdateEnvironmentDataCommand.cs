/*
 * Copies the bound environment's root folders and network id into the shared environment data,
 * along with the device language code used for both language fields.
 */
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.path.data;
using com.elroria.warlands.locale.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.environment.controller
{
    public class UpdateEnvironmentDataCommand : Command
    {
        [Inject]
        public IEnvironmentData EnvironmentData { private get; set; }

        [Inject]
        public ILocaleModel LocaleModel { private get; set; }

        public override void Execute()
        {
            // IEnvironment must already be bound by SetEnvironmentCommand before
            // UpdateEnvironmentDataSignal is dispatched.
            IEnvironment environment = injectionBinder.GetInstance<IEnvironment>();

            EnvironmentData.GamesConfigRoot = environment.PathPatterns.ConfigRootFolder;
            EnvironmentData.GamesAssetRoot = environment.PathPatterns.AssetRootFolder;
            EnvironmentData.ProjectRoot = environment.PathPatterns.ProjectRoot;
            // Concatenating with an empty string gives the byte's decimal text, for example 72
            // becomes "72".
            EnvironmentData.NetworkId = environment.NetworkId + "";

            string languageCode = LocaleModel.DeviceLanguageCode;

            EnvironmentData.LanguageCode = languageCode;
            EnvironmentData.GgsLanguageCode = languageCode;
        }
    }
}
