/*
 * Builds a PING from services resolved through the injection binder. It carries the player ID, the
 * selected game server instance ID, the network ID of the detected environment and a fixed 24. A
 * missing server config or environment falls back to 0. The player ID falls back to -1 unless
 * preferences are initialized and a server instance is selected.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.environment.model;
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.preferences.model;
using strange.extensions.injector.api;

namespace com.elroria.warlands.utils.PING
{
    public static class PINGFactory
    {
        public static PING CreatePING(IInjectionBinder injectionBinder)
        {
            int playerID = GetPlayerID(injectionBinder);
            // The null-conditional chain yields 0 when the model or its selected instance is
            // absent.
            int gameServerInstanceID =  injectionBinder.GetInstance<GameServerNetworkConfigModel>()?.SelectedInstanceVO?.InstanceId ?? 0;
            byte networkID = 0;

            IEnvironmentModel environmentModel = injectionBinder.GetInstance<IEnvironmentModel>();
            if (environmentModel != null)
            {
                // Looks up the environment matching the detected type; if there is none, networkID
                // stays 0.
                IEnvironment environment = environmentModel.GetEnvironmentByType(environmentModel.DetectedEnvironment);
                if (environment != null)
                    networkID = environment.NetworkId;
            }

            return new PING(playerID, gameServerInstanceID, networkID, 24);
        }

        public static int GetPlayerID(IInjectionBinder injectionBinder)
        {
            int id;

            IPreferenceModel prefsModel = injectionBinder.GetInstance<IPreferenceModel>();
            IAccountPrefsProvider doAccountPrefsProvider = injectionBinder.GetInstance<IAccountPrefsProvider>();
            GameServerNetworkConfigModel gsModel = injectionBinder.GetInstance<GameServerNetworkConfigModel>();
            // The ID is read through GetZoneInt only when preferences are initialized and a server
            // instance is selected; in every other case -1 is returned.
            if (prefsModel.IsInitialized() && gsModel != null && gsModel.SelectedInstanceVO != null)
            {
                 id = doAccountPrefsProvider.GetZoneInt(preferences.enums.PreferenceKey.AccountPlayerID);
            }
            else
            {
                 id = -1;
            }

            return id;
        }
    }
}
