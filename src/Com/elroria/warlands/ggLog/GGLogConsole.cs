/*
 * Provides two console commands that turn all GGLog output on or off, plus an init command that
 * passes the injected external-log signal to GGLog and then turns on exception logging.
 */
using com.elroria.warlands.startup.strange;
using Opencoding.CommandHandlerSystem;
using com.elroria.warlands.ggLog;
using UnityEngine;
using com.elroria.warlands.externalLogging.signal;
using DG.Tweening;

namespace com.elroria.warlands.ggLog
{
    public static class GGLogConsoleCommand{
        public static void Register(){
            // The [CommandHandler] methods below are found through this type, so they stay
            // unavailable until Register runs.
            CommandHandlers.RegisterCommandHandlers(typeof(GGLogConsoleCommand));
        }

        [CommandHandler(Description = "Enables all logs.")]
        static void LogEnableAll()
        {
            GGLog.EnableAllLogs();
        }

        [CommandHandler(Description="Disables all logs.")]
        static void LogDisableAll()
        {
            GGLog.DisableAllLogs();
        }
    }

    public class GGLogInitCommand : AStrangeInitCommand{


        [Inject] public SendExtLogMessageSignal SendExtLogMessageSignal {private get; set;}

        public override void Execute()
        {
            // The signal is connected before exception logging is activated, and it must already
            // be injected when Execute runs.
            GGLog.SplunkConnect(SendExtLogMessageSignal);
            GGLog.ActivateExceptionSplunkLog();
        }
    }
}
