using System.Collections.Generic;
using com.elroria.warlands.externalLogging.signal;
using UnityEngine;

namespace com.elroria.warlands.ggLog
{
    /// <summary>
    /// The game's log: writes to the engine log per LogMessageType (all on until disabled) and,
    /// once connected, passes errors and exceptions on to the external logging service.
    /// </summary>
    public static class GGLog
    {
        private static readonly HashSet<LogMessageType> disabledTypes = new HashSet<LogMessageType>();
        private static SendExtLogMessageSignal sendExtLogMessageSignal;
        private static bool exceptionLogActive;

        public static void EnableAllLogs()
        {
            disabledTypes.Clear();
        }

        public static void DisableAllLogs()
        {
            foreach (LogMessageType type in System.Enum.GetValues(typeof(LogMessageType)))
            {
                disabledTypes.Add(type);
            }
        }

        private static bool IsEnabled(LogMessageType type)
        {
            return !disabledTypes.Contains(type);
        }

        public static void SplunkConnect(SendExtLogMessageSignal signal)
        {
            sendExtLogMessageSignal = signal;
        }

        /// <summary>
        /// Sends every exception that reaches the engine log to the external logging service.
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

        public static void Log(object message, LogMessageType type)
        {
            Log(LogType.Log, message, type);
        }

        public static void LogWarning(object message, LogMessageType type)
        {
            Log(LogType.Warning, message, type);
        }

        public static void LogError(object message, LogMessageType type)
        {
            Log(LogType.Error, message, type);
        }

        /// <summary>
        /// Errors go to the external log even when their type is disabled locally.
        /// </summary>
        public static void Log(LogType logType, object message, LogMessageType type)
        {
            if (logType == LogType.Error && sendExtLogMessageSignal != null)
            {
                sendExtLogMessageSignal.Dispatch(message);
            }
            if (!IsEnabled(type))
            {
                return;
            }
            string text = "[" + type + "] " + message;
            switch (logType)
            {
                case LogType.Error:
                case LogType.Exception:
                case LogType.Assert:
                    Debug.LogError(text);
                    break;
                case LogType.Warning:
                    Debug.LogWarning(text);
                    break;
                default:
                    Debug.Log(text);
                    break;
            }
        }

        private static void OnEngineLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception && sendExtLogMessageSignal != null)
            {
                sendExtLogMessageSignal.Dispatch(condition + "\n" + stackTrace);
            }
        }
    }
}
