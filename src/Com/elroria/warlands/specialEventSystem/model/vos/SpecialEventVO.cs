using System.Collections.Generic;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Event;

namespace com.elroria.warlands.specialEventSystem.model.vos
{
    /// <summary>
    /// A running special event as the game server started it: its type, duration and parameters;
    /// the remaining time counts down from the moment the start reply arrived.
    /// </summary>
    public class SpecialEventVO
    {
        private readonly float endTimeStamp;

        public SpecialEventVO(ResponseSpecialEventStartNetwork startResponse)
        {
            SpecialEventType = startResponse.Type.Value;
            Duration = startResponse.Duration;
            endTimeStamp = TimeUtil.RealTimeSinceStartup + startResponse.RemainingTime;

            SpecialEventParams = new Dictionary<DataSpecialEventParamNetwork.DataSpecialEventParamType, int>();
            if (startResponse.Params != null)
            {
                foreach (DataSpecialEventKeyValuePairNetwork param in startResponse.Params)
                {
                    SpecialEventParams[param.Key.Value] = param.Value;
                }
            }
        }

        public DataSpecialEventNetwork.DataSpecialEventType SpecialEventType { get; private set; }

        /// <summary>
        /// The whole length of the event in seconds.
        /// </summary>
        public int Duration { get; private set; }

        public Dictionary<DataSpecialEventParamNetwork.DataSpecialEventParamType, int> SpecialEventParams { get; private set; }

        /// <summary>
        /// Seconds until the event ends; 0 once it has ended.
        /// </summary>
        public float RemainingTime
        {
            get
            {
                float remaining = endTimeStamp - TimeUtil.RealTimeSinceStartup;
                return remaining > 0 ? remaining : 0;
            }
        }

        /// <summary>
        /// The server's id of the event (its EVENT_ID parameter), or 0.
        /// </summary>
        public int EventId
        {
            get { return GetParam(DataSpecialEventParamNetwork.DataSpecialEventParamType.EVENT_ID, 0); }
        }

        /// <summary>
        /// An event for one map only (MAP_ID parameter) runs in that kingdom only; others run in
        /// every kingdom.
        /// </summary>
        public bool IsAvailableInKingdom(int kingdom)
        {
            int mapId;
            return !SpecialEventParams.TryGetValue(DataSpecialEventParamNetwork.DataSpecialEventParamType.MAP_ID, out mapId)
                   || mapId == kingdom;
        }

        /// <summary>
        /// Within the MIN_PLAYER_LEVEL and MAX_PLAYER_LEVEL parameters, where they are given.
        /// </summary>
        public bool IsValidForPlayerLevel(int playerLevel)
        {
            return playerLevel >= GetParam(DataSpecialEventParamNetwork.DataSpecialEventParamType.MIN_PLAYER_LEVEL, int.MinValue)
                   && playerLevel <= GetParam(DataSpecialEventParamNetwork.DataSpecialEventParamType.MAX_PLAYER_LEVEL, int.MaxValue);
        }

        private int GetParam(DataSpecialEventParamNetwork.DataSpecialEventParamType type, int missingValue)
        {
            int value;
            return SpecialEventParams.TryGetValue(type, out value) ? value : missingValue;
        }
    }
}
