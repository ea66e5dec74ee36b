/*
 * Polls a maintenance file and tracks whether maintenance is active for the selected zone. The
 * file is JSON that maps zone IDs to end timestamps in Unix seconds. While maintenance is active,
 * it reloads the file every 30 seconds through a coroutine. The start and end signals fire only
 * when the state changes between polls. The command is retained across the asynchronous load and
 * released once a poll finds maintenance inactive, which also ends the polling loop.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.environment.path.model;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.maintenance.signal;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.maintenance.controller
{
    public class MaintenanceInitCommand : AStrangeInitCommand
    {
        private const int PollIntervallInSeconds = 30;

        [Inject]
        public IEnvironmentPathModel EnvironmentPathModel { private get; set; }

        [Inject]
        public FileRequestSignal RequestSignal { private get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        [Inject]
        public MaintenanceStartedSignal MaintenanceStartedSignal { private get; set; }

        [Inject]
        public MaintenanceEndedSignal MaintenanceEndedSignal { private get; set; }

        /// <summary>
        /// Result of the current poll; compared against the previous one to detect transitions.
        /// </summary>
        private bool isMaintenanceActive;
        /// <summary>
        /// Result of the previous poll; false before the first poll, so an inactive first result
        /// dispatches no end signal.
        /// </summary>
        private bool wasMaintenanceActive;

        public override void Execute()
        {
            // Keeps the command alive after Execute returns, because the result arrives through
            // the file callback; HandleMaintenanceStatus calls Release.
            Retain();

            isMaintenanceActive = false;
            wasMaintenanceActive = false;

            LoadMaintenanceFie();
        }

        private void LoadMaintenanceFie()
        {
            string maintenanceFilePath = EnvironmentPathModel.Environment.PathPatterns.MaintenanceFilePath;

            FileRequestVO maintenanceFileVo = new FileRequestVO(maintenanceFilePath, FileDownloadPriority.High);
            RequestSignal.Dispatch(maintenanceFileVo, new FileResponseDelegate(OnMaintenanceFileLoaded));
        }

        private void OnMaintenanceFileLoaded(FileResponseVO fileResponseVo)
        {
            // A failed download counts as no maintenance, which ends polling and releases the
            // command.
            if (fileResponseVo.Error != null)
            {
                isMaintenanceActive = false;
                HandleMaintenanceStatus();
                return;
            }

            bool success = false;
            Hashtable map = JSON.JsonDecode(fileResponseVo.Text, ref success) as Hashtable;
            // Malformed JSON or a non-object root is also treated as no maintenance.
            if (!success || map == null)
            {
                isMaintenanceActive = false;
                HandleMaintenanceStatus();
                return;
            }

            // Keys in the file are zone IDs in their string form.
            string serverId = GameServerNetworkConfigModel.SelectedInstanceVO.ZoneId.ToString();
            // When the zone has no entry, maintenance counts as inactive for this poll.
            isMaintenanceActive = false;
            if (map.Contains(serverId))
            {
                int maintenanceEndTimestampInSeconds;
                string timestampString = (string)map[serverId];
                if (timestampString == null ||
                    !int.TryParse(timestampString, out maintenanceEndTimestampInSeconds))
                {
                    isMaintenanceActive = false;
                    HandleMaintenanceStatus();
                    return;
                }

                // The value is seconds since the Unix epoch in UTC and is compared against UtcNow,
                // so local time zones do not matter.
                System.DateTime maintenanceEndTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
                maintenanceEndTime = maintenanceEndTime.AddSeconds(maintenanceEndTimestampInSeconds);
                System.DateTime currentTime = System.DateTime.UtcNow;

                // An end time equal to the current time still counts as active.
                if (maintenanceEndTime >= currentTime)
                {
                    isMaintenanceActive = true;
                }
                else
                {
                    isMaintenanceActive = false;
                }
            }

            HandleMaintenanceStatus();
        }

        private void HandleMaintenanceStatus()
        {
            if (isMaintenanceActive)
            {
                // Schedules the next poll; each poll schedules at most one follow-up, so only one
                // polling chain runs.
                CoroutineHelper.StartCoroutine(WaitAndReadMaintenanceAgain());
                if (!wasMaintenanceActive)
                {
                    MaintenanceStartedSignal.Dispatch();
                }
            }
            else
            {
                if (wasMaintenanceActive)
                {
                    MaintenanceEndedSignal.Dispatch();
                }
                // Ends the command once maintenance is inactive, so no further polls are
                // scheduled.
                Release();
            }

            wasMaintenanceActive = isMaintenanceActive;
        }

        private IEnumerator WaitAndReadMaintenanceAgain()
        {
            yield return new WaitForSeconds(PollIntervallInSeconds);
            LoadMaintenanceFie();
        }
    }
}
