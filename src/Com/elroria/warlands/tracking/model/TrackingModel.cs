/*
 * Holds mutable tracking state for a session: the tracking service, session counters, measurement
 * flags, advertising identifier request state, ping timing objects and per-command response time
 * records. Every member is a plain settable property with no logic, apart from IsFirstSession,
 * which is derived from SessionCount.
 */
using com.elroria.warlands.tracking.components;
using com.elroria.warlands.tracking.vos;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;


namespace com.elroria.warlands.tracking.model
{
    public class TrackingModel
    {
        public TrackingModel()
        {
        }

        public ITrackingService Service { get; set; }

        public bool IsInBackground { get; set; }

        public int SessionId { get; set; }

        public int SessionCount { get; set; }

        /// <summary>
        /// True only while SessionCount is zero; for example, SessionCount 0 gives true and 1 gives
        /// false.
        /// </summary>
        public bool IsFirstSession
        {
            get { return SessionCount == 0; }
        }

        public string LastVersion { get; set; }

        public CampaignVarsVO CampaignVars { get; set; }

        public int GameStateCountSession { get; set; }

        public long PaymentSessionIdMilliseconds { get; set; }

        public float ViewChangeStartTime { get; set; }

        public int ViewChangeCount { get; set; }

        public int SentEventsCount { get; set; }

        public int FakeWorldMapRingmenuOpenCount { get; set; }

        public string AdvertisingIdentifier { get; set; }

        public float AdvertisingIdentifierRequestStart { get; set; }

        public bool IsAdvertisingIdentifierRequestDone { get; set; }

        public int PingState { get; set; }

		/// <summary>
		/// Null until assigned, because the constructor creates none of the reference-typed
		/// members, so callers must set it before use.
		/// </summary>
		public Stopwatch PingTimer { get; set; }

		public Coroutine PingCoroutine { get; set; }

        public int LoginTimeInMs { get; set; }

        public bool IsFirstLogin { get; set; }


        public TrackingMeasurementComponent MeasurementComponent { get; set; }

        public bool IsLocationLevelStartMeasured { get; set; }

        public bool IsWorldmapLevelStartMeasured { get; set; }

        public bool IsTimedMeasurementStarted { get; set; }

        //Keep track of important one time tracking events

        public bool IsFirstLoginTimeTracked { get; set; }

        public bool IsHeroMovementTracked { get; set; }

        public bool IsGameJoinedTracked { get; set; }

        public bool IsErrorServerConnectTracked { get; set; }

        public bool IsServerConnectSuccessTracked { get; set; }

        public bool IsTutorialStartedTracked { get; set; }
		
		/// <summary>
		/// Holds one response time entry per network command type, since dictionary keys are
		/// unique; it stays null until a caller assigns a dictionary.
		/// </summary>
		public Dictionary<DataMobileCommandNetwork.DataMobileCommandType, TrackingResponseTimeVO> NetworkMessageResponseTimeVos { get; set; }
    }
}
