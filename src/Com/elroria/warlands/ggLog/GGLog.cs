using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.externalLogging.model.logVO.suberrorConsts;
using com.elroria.warlands.externalLogging.signal;
using UnityEngine;

namespace com.elroria.warlands.ggLog
{
    /// <summary>
    /// The game's log of notable faults, filed by message type, to the console; the console
    /// commands switch it off and on as a whole. Once connected, errors (and, when activated,
    /// exceptions of the engine log) also go to the external logging service.
    /// </summary>
    public static class GGLog
    {
        private static bool logsEnabled = true;
        private static SendExtLogMessageSignal sendExtLogMessageSignal;
        private static bool exceptionLogActive;

        public static void EnableAllLogs()
        {
            logsEnabled = true;
        }

        public static void DisableAllLogs()
        {
            logsEnabled = false;
        }

        public static void SplunkConnect(SendExtLogMessageSignal signal)
        {
            sendExtLogMessageSignal = signal;
        }

        /// <summary>
        /// Sends each exception that reaches the engine log to the external logging service.
        /// </summary>
        public static void ActivateExceptionSplunkLog()
        {
            if (exceptionLogActive)
            {
                return;
            }
            exceptionLogActive = true;
            Application.logMessageReceived += OnEngineLog;
        }

        /// <summary>
        /// Errors go to the external log even while the console log is switched off.
        /// </summary>
        public static void Log(LogType logType, AExtLogVO logVO, LogMessageType messageType)
        {
            if (logType == LogType.Error && sendExtLogMessageSignal != null)
            {
                sendExtLogMessageSignal.Dispatch(logVO);
            }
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

        private static void OnEngineLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception && sendExtLogMessageSignal != null)
            {
                sendExtLogMessageSignal.Dispatch(new ExceptionExtLogVO(ExceptionExtLogVOSubErrorID.Exception, condition + "\n" + stackTrace));
            }
        }
    }
}
