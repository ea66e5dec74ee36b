/*
 * Holds the string values sent as tracking game states, plus a small class of response-time
 * settings. Most loading steps come as START and END pairs, and a receiver sees the string value,
 * not the constant name. Every member is const, so its value is compiled into each calling
 * assembly, and changing a value means rebuilding those callers.
 */
namespace com.elroria.warlands.tracking.constants {
  public static class TrackingGameStateConstants {
    public const string AppStart = "APP_START";
    public const string ExternalVersionFileStart = "EXTERNAL_VERSION_FILE_START";
    public const string ExternalVersionFileEnd = "EXTERNAL_VERSION_FILE_END";
    public const string AssetVersionFileStart = "ASSET_VERSION_FILE_START";
    public const string AssetVersionFileEnd = "ASSET_VERSION_FILE_END";
    public const string LocalVersionFileStart = "LOCAL_VERSION_FILE_START";
    public const string LocalVersionFileEnd = "LOCAL_VERSION_FILE_END";
    public const string AssetManifestStart = "ASSET_MANIFEST_START";
    public const string AssetManifestEnd = "ASSET_MANIFEST_END";
    public const string AssetDatabaseStart = "ASSET_DATABASE_START";
    public const string AssetDatabaseEnd = "ASSET_DATABASE_END";
    public const string AssetConfigurationStart = "ASSET_CONFIGURATION_START";
    public const string AssetConfigurationEnd = "ASSET_CONFIGURATION_END";
    public const string AssetSpriteProviderStart = "ASSET_SPRITE_PROVIDER_START";
    public const string AssetSpriteProviderEnd = "ASSET_SPRITE_PROVIDER_END";
    public const string EntitiesXmlStart = "ENTITIES_XML_START";
    public const string EntitiesXmlEnd = "ENTITIES_XML_END";
    public const string FormulasXmlStart = "FORMULAS_XML_START";
    public const string FormulasXmlEnd = "FORMULAS_XML_END";
    public const string ItemsXmlStart = "ITEMS_XML_START";
    public const string ItemsXmlEnd = "ITEMS_XML_END";
    public const string CountryXmlStart = "COUNTRY_XML_START";
    public const string CountryXmlEnd = "COUNTRY_XML_END";
    public const string RequestWorldAssignmentServiceStart = "REQUEST_WORLD_ASSIGNMENT_SERVICE_START";
    public const string RequestWorldAssignmentServiceEnd = "REQUEST_WORLD_ASSIGNMENT_SERVICE_END";
    public const string LanguageStartLoading = "LANGUAGE_START_LOADING";
    public const string LanguageLoaded = "LANGUAGE_LOADED";
    public const string AssetsStartLoading = "ASSETS_START_LOADING";
    public const string AssetsLoaded = "ASSETS_LOADED";
    public const string WorldmapStart = "WORLDMAP_START";
    public const string WorldmapEnd = "WORLDMAP_END";
    public const string ServerConnect = "SERVER_CONNECT";
    public const string ErrorServerConnect = "ERROR_SERVER_CONNECT";
    public const string ServerConnectSuccess = "SERVER_CONNECT_SUCCESS";
    /// <summary>
    /// The value reads ASSETS_PRELOADING_START, with ASSETS plural, while the constant name says
    /// Asset.
    /// </summary>
    public const string AssetPreloadingStart = "ASSETS_PRELOADING_START";
    public const string AssetPreloadingEnd = "ASSETS_PRELOADING_END";
    public const string GameJoined = "GAME_JOINED";
    /// <summary>
    /// Joined as prefix, count and suffix, these read PLAYTIME_1_MINUTE for one and
    /// PLAYTIME_5_MINUTES for five. The caller chooses which suffix a count gets.
    /// </summary>
    public const string PlayTimePrefix = "PLAYTIME_";
    public const string PlayTimeStuffixSingular = "_MINUTE";
    public const string PlayTimeStuffixPlural = "_MINUTES";
    /// <summary>
    /// A single value with no matching end value, unlike the START and END pairs above.
    /// </summary>
    public const string TutorialStarted = "TUTORIAL_STARTED";
    /// <summary>
    /// The values use RECONNECTION, not RECONNECT as the constant names do.
    /// </summary>
    public const string ServerReconnectStart = "SERVER_RECONNECTION_START";
    public const string ServerReconnectEnd = "SERVER_RECONNECTION_END";

    /// <summary>
    /// The Facebook values are bare words such as CHECK_INVITE, with no shared prefix of the kind
    /// the constant names carry.
    /// </summary>
    public const string FacebookConnectCheckInvite = "CHECK_INVITE";
    public const string FacebookConnectUserPrompt = "USER_PROMPT_1";
    public const string FacebookConnectRedirectUser = "REDIRECT_USER";
    public const string FacebookActionExternalDialog = "EXTERNAL_DIALOG";
    public const string FacebookActionInviteDialog = "INVITE_DIALOG";
    public const string FacebookActionInviteSent = "INVITE_SENT";
    public const string FacebookActionFetchInvite = "FETCH_INVITE";
    public const string FacebookActionInviteInvalid = "INVITE_INVALID";
    public const string FacebookActionInviteSuccess = "INVITE_SUCCESS";
    public const string FacebookTriggerQuest = "QUEST";
    public const string FacebookTriggerPrivateOffer = "PRIVATE_OFFER";
    public const string FacebookTriggerOrganic = "ORGANIC";
    public const string FacebookTriggerOrganicIso = "ORGANIC_ISO";
  }


  /// <summary>
  /// Settings for response-time tracking: a 60-second window held as a float, and two string keys.
  /// </summary>
  public static class TrackingResponseTimeConstants {
    /// <summary>
    /// A float literal, so arithmetic with it stays in float; 60f is one minute in seconds.
    /// </summary>
    public const float TimeFrameInSeconds = 60f;

    public const string PlayerInfo = "playerInfo";
    public const string BattleStrengthArea = "battleStrengthArea";
  }
}
