using UnityEngine;

namespace Core.Logging
{
    /// <summary>
    /// Hands out loggers that write to the engine's log, prefixed with the owning class's name.
    /// </summary>
    public static class CoreLoggerFactory
    {
        public static ICoreLogger GetLogger<T>()
        {
            return new UnityCoreLogger(typeof(T).Name);
        }

        private class UnityCoreLogger : ICoreLogger
        {
            private readonly string prefix;

            public UnityCoreLogger(string owner)
            {
                prefix = "[" + owner + "] ";
            }

            public void Debug(string message)
            {
                UnityEngine.Debug.Log(prefix + message);
            }

            public void Info(string message)
            {
                UnityEngine.Debug.Log(prefix + message);
            }
        }
    }
}
