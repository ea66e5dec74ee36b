/*
 * Sub-error codes in the 3000 range for server connection events, from timeouts, errors and lost
 * connections to reconnect triggers. The values skip 3001 and 3006 to 3009, so the codes are not
 * contiguous and are strings rather than numbers.
 */
namespace com.elroria.warlands.externalLogging.model.logVO.suberrorConsts
{
    public static class ServerInstanceExtLogVOSuberrorID
    {
        public const string ConnectionTimeout       = "3002";
        public const string ConnectionError         = "3003";
        public const string AlreadyConnected        = "3004";
        public const string LockPanelTooLong        = "3005";
        public const string ClickedReconnect        = "3010";
        public const string AppResumeDisconnect     = "3011";
        public const string LockScreenReconnect     = "3012";
        public const string ConnectionLost          = "3013";
        public const string StartReconnect          = "3014";
        public const string DownloadFailedReconnect = "3015";
    }
}
