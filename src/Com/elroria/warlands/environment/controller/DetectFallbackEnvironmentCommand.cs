/*
 * Final step of the detection sequence. If no detector has set an environment, it picks
 * DevelopmentUnityEditor and sends an error log entry with code 6001 naming the fallback.
 */
using strange.extensions.command.impl;
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.environment.model;
using com.elroria.warlands.externalLogging.model.logVO;
using UnityEngine;
using com.elroria.warlands.ggLog;

namespace com.elroria.warlands.environment.controller
{
    public class DetectFallbackEnvironmentCommand : Command
    {
        [Inject]
        public IEnvironmentModel EnvironmentModel { private get; set; }

        public override void Execute()
        {
            // Any environment set by an earlier detector is kept; only None triggers the fallback.
            if (EnvironmentModel.DetectedEnvironment == EnvironmentType.None)
            {
                EnvironmentModel.DetectedEnvironment = EnvironmentType.DevelopmentUnityEditor;
                var envLog = new EnvironmentExtLogVO("6001", "No environment set, use fallback: " + EnvironmentModel.DetectedEnvironment);
                GGLog.Log(LogType.Error, envLog, LogMessageType.Network);
            }
        }
    }
}
