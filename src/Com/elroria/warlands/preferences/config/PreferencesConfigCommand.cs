/*
 * Wires up player preferences in three parts. It binds a single PreferenceModel behind
 * IPreferenceModel and maps SavePrefsToServerSignal to SavePrefsToServerCommand. It also gives the
 * load and save player-prefs server command types their own handler commands. The binding helpers
 * come from AGameplayConfig.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.preferences.controller;
using com.elroria.warlands.preferences.model;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.preferences.config
{
    public class PreferencesConfigCommand : AGameplayConfig
    {
        override public void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Every class that injects IPreferenceModel shares this one model instance.
            BindSingletonToInterface<PreferenceModel, IPreferenceModel>(injectionBinder);
        }

        override public void SetupCommandBindings(ICommandBinder commandBinder)
        {
            commandBinder.Bind<SavePrefsToServerSignal>().To<SavePrefsToServerCommand>();
        }

        override protected void SetupServerCommandBindings()
        {
            // Each server command type maps to a separate handler, one for loading prefs and one
            // for saving them.
            MapServerCommand<LoadPrefsFromServerResponseCommand>(DataMobileCommandType.LoadPlayerPrefs);
            MapServerCommand<SavePrefsToServerResponseCommand>(DataMobileCommandType.SavePlayerPrefs);
        }
    }
}
