/*
 * Defines the integer result codes used across the client, all between 10000 and 10061. OK is
 * 10005, so zero is not a success value here. The codes are grouped by area: general, Korea age
 * and registration checks, login and naming, friend invites, Facebook registration and service
 * reachability. The numbers do not follow declaration order. A new code must therefore be checked
 * against every existing value, since the compiler accepts two constants with the same number.
 */
namespace com.elroria.warlands.utils
{
    /// <summary>
    /// Each const value is compiled into every assembly that reads it, so changing a number means
    /// rebuilding those assemblies as well.
    /// </summary>
    public class CoreErrorIDConstants
    {
        // OK Result

        public const int OK = 10005;


        // Null-Placeholders to avoid the usage of constants instead
        public const int UNEXPECTED_ERROR = 10006;
        // Server down
        public const int SERVER_SHUTTING_DOWN = 10009;
        //Feature not available
        public const int FEATURE_NOT_AVAILABLE = 10015;

        // Client Kick on Login
        public const int KICKED_BY_OTHER_CLIENT = 10020;
        //General Error
        public const int GENERAL_ERROR = 10031;

        // Wer/Wen/Wo/Wann ?

        public const int MISSING_REQUIRED_PARAMETER = 10007;
        public const int WORLD_IS_FULL = 10008;
        public const int PLAYER_NOT_FOUND = 10010;

        // Wo/Wann ?
        // Korea Error Codes
        public const int AGE_CHECK_FAILED_TIME_OF_DAY = 10000;
        /// <summary>
        /// The Korea codes take 10000 to 10004 and also 10013, which falls among the login codes
        /// below.
        /// </summary>
        public const int KOREA_ID_ALREADY_REGISTERED = 10001;
        public const int MISSING_KOREA_USER_DATA = 10002;
        public const int NO_KOREA_USER_DATA_AVAILABLE = 10003;
        public const int AGE_CHECK_FAILED_GAME_NOT_ALLOWED_FOR_AGE = 10004;
        public const int MISSING_KOREA_REQUEST_ID_PARAMETER = 10013;

        // Spezial
        public const int LOGIN_INVALID_PASSWORD = 10011;
        public const int LOGIN_PLAYER_IS_BANNED = 10012;
        public const int SOCIAL_LOGIN_KEYS_INVALID = 10014;
        public const int INVALID_PARAMETER_VALUE = 10016;
        public const int MAILDOMAIN_BLOCKED = 10017;
        public const int INVALID_EMAIL = 10018;
        public const int EMAIL_ALREADY_IN_USE = 10019;
        public const int NAME_ALREADY_IN_USE = 10021;
        public const int INVALID_NAME = 10022;
        public const int USAGE_OF_BADWORDS = 10023;
        public const int NAME_HAS_ONLY_NUMBERS = 10024;
        public const int WRONG_INPUT_SCREEN = 10025;
        public const int OFFER_REWARD_ERROR = 10026;
        public const int OFFER_PAYMENT_FAILED = 10027;
        public const int NO_OFFER_AVAILABLE = 10028;
        public const int ILLEGAL_PASSWORD = 10029;

        /// <summary>
        /// GENERAL_ERROR (10031) is the number between this code and NAME_TOO_SHORT.
        /// </summary>
        public const int SPLITRUN_NO_TESTCASE_FOUND_ERROR = 10030;

        public const int NAME_TOO_SHORT = 10032;
        public const int NAME_TOO_LONG = 10033;

        // friendinvite errors
        public const int FRIENDINVITE_WRONG_ZONE_ERROR = 10034;
        /// <summary>
        /// The friend-invite codes run one after another from 10034 to 10044.
        /// </summary>
        public const int FRIENDINVITE_UNKNOWN_INVITER_ERROR = 10035;
        public const int FRIENDINVITE_INVITEE_LIMIT_REACHED_ERROR = 10036;
        public const int FRIENDINVITE_CODE_CREATION_ERROR = 10037;
        public const int FRIENDINVITE_RELATION_ALREADY_EXISTS_ERROR = 10038;
        public const int FRIENDINVITE_REGISTRATION_BEFORE_INVITECODE_CREATION_ERROR = 10039;
        public const int FRIENDINVITE_INVALID_CODE_ERROR = 10040;
        public const int FRIENDINVITE_FEATURE_IS_BLOCKED_FOR_INVITER_ERROR = 10041;
        public const int FRIENDINVITE_CANNOT_INVITE_SELF_ERROR = 10042;
        public const int FRIENDINVITE_CODE_CREATION_UNKNOWN_TYPE = 10043;
        public const int FRIENDINVITE_CODE_CREATION_NO_LINK_CONFIGURED = 10044;

        // facebook registration errors
        public const int FACEBOOK_WRONG_PLAYER = 10051;
        public const int FACEBOOK_WRONG_SERVER = 10052;
        public const int FACEBOOK_NO_MAPPING = 10053;
        /// <summary>
        /// Declared after the other Facebook codes but numbered 10050, below all of them.
        /// </summary>
        public const int FACEBOOK_WRONG_TOKEN = 10050;

        //Service unreachable
        public const int SERVICE_UNREACHABLE = 10061;
    }
}
