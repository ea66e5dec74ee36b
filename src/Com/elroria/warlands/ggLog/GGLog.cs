using com.elroria.warlands.externalLogging.model.logVO;
using UnityEngine;

namespace com.elroria.warlands.ggLog
{
    /// <summary>
    /// The game's log: entries go to the engine log with their area, unless logging is disabled.
    /// </summary>
    public static class GGLog
    {
        private static bool enabled = true;

        public static bool ExceptionLogActive { get; private set; }

        public static void EnableAllLogs()
        {
            enabled = true;
        }

        public static void DisableAllLogs()
        {
            enabled = false;
        }

        /// <summary>
        /// Exceptions are logged as external log entries from now on.
        /// </summary>
        public static void ActivateExceptionSplunkLog()
        {
            ExceptionLogActive = true;
        }

        public static void Log(LogType logType, AExtLogVO logVO, LogMessageType messageType)
        {
            if (!enabled)
            {
                return;
            }
            string message = "[" + messageType + "] " + logVO;
            switch (logType)
            {
                case LogType.Error:
                case LogType.Assert:
                case LogType.Exception:
                    Debug.LogError(message);
                    break;
                case LogType.Warning:
                    Debug.LogWarning(message);
                    break;
                default:
                    Debug.Log(message);
                    break;
            }
        }

        public static void LogWarning(AExtLogVO logVO, LogMessageType messageType)
        {
            Log(LogType.Warning, logVO, messageType);
        }

        public static void LogError(AExtLogVO logVO, LogMessageType messageType)
        {
            Log(LogType.Error, logVO, messageType);
        }
    }
}
