using com.elroria.warlands.externalLogging.model.logVO;
using UnityEngine;

namespace com.elroria.warlands.ggLog
{
    /// <summary>
    /// The game's log of notable faults, filed by message type, to the console; the console
    /// commands switch it off and on as a whole.
    /// </summary>
    public static class GGLog
    {
        private static bool logsEnabled = true;

        public static void EnableAllLogs()
        {
            logsEnabled = true;
        }

        public static void DisableAllLogs()
        {
            logsEnabled = false;
        }

        public static void Log(LogType logType, AExtLogVO logVO, LogMessageType messageType)
        {
            if (!logsEnabled)
            {
                return;
            }
            string message = "[" + messageType + "] " + logVO;
            switch (logType)
            {
                case LogType.Error:
                case LogType.Exception:
                case LogType.Assert:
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
