/*
 * Client-side state of one private offer, built from its network message. The constructor converts
 * the server's relative seconds into absolute times on the TimeUtil.RealTimeSinceStartup clock,
 * keeps the raw condition and description JSON strings, and maps the state id. The parsed
 * Conditions and OfferDescriptionVo are assigned afterwards by PrivateOfferJsonParser. Condition
 * checks sort the parsed conditions by subtype and hand them to PrivateOfferConditionChecker, and
 * the UI entry shown depends on the current State.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.constants;
using com.elroria.warlands.privateOfferSystem.model.vos.json;
using com.elroria.warlands.privateOfferSystem.model.vos.json.conditions;
using com.elroria.warlands.privateOfferSystem.model.vos.json.offerDescription;
using com.elroria.warlands.privateOfferSystem.utils;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Privateoffers;

namespace com.elroria.warlands.privateOfferSystem.model.vos
{
    public class PrivateOfferVO : BasicDialogScreenPropertiesVO
    {
        private readonly float secondsToNextChangeEndTime;
        private float endTime;

        /// <summary>
        /// The constructor is private; instances come only from CreateFromProtobuf.
        /// </summary>
        private PrivateOfferVO(DataIPrivateOfferInfoNetwork privateOfferNetwork)
        {
            Description = privateOfferNetwork.Description;
            Duration = privateOfferNetwork.Duration;
            if (privateOfferNetwork.OfferDescriptions != null && privateOfferNetwork.OfferDescriptions.Count != 0)
            {
                if (privateOfferNetwork.OfferDescriptions.Count > 1)
                {
                    // We ignore multi-dialogs now
                }
                // Only the first description entry is kept; with a null or empty list
                // OfferDescription stays null and ParseOfferDescriptions does nothing.
                OfferDescription = privateOfferNetwork.OfferDescriptions[0];
            }

            OfferQuestId = privateOfferNetwork.QuestId;
            Iteration = privateOfferNetwork.Iteration;
            LastQuestStateChange = privateOfferNetwork.LastQuestStateChange;
            // Example: clock at 50 and RemainingSeconds 300 give endTime 350, so RemainingTime
            // reads 150 at clock 200 and HasEnded turns true at 350.
            endTime = TimeUtil.RealTimeSinceStartup + privateOfferNetwork.RemainingSeconds;
            // This field is readonly, so the status check deadline is fixed at construction;
            // neither SetRemainingTime nor ChangeState moves it.
            secondsToNextChangeEndTime = TimeUtil.RealTimeSinceStartup + privateOfferNetwork.SecondsToNextStatusCheck;
            // Unknown state ids become PrivateOfferState.Undefined.
            State = PrivateOfferStateConverters.ConvertToPrivateOfferState(privateOfferNetwork.StateId);
        }

        public string Description
        {
            get;
            private set;
        }

        public PrivateOfferConditionRootVO Conditions
        {
            get;
            set;
        }

        private Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> sortedPreConditions;

        private Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> PreConditions
        {
            get
            {
                // Re-sorts on every access while conditions are parsed; before that it returns the
                // last cached result, which is null until the first sort, and the checker treats
                // null as passing.
                if (Conditions != null && Conditions.PreCondition != null)
                {
                    sortedPreConditions = PrivateOfferConditionSorter.CreateSortedConditionLists(Conditions.PreCondition.Conditions);
                }
                return sortedPreConditions;
            }
        }

        private Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> sortedMainConditions;

        private Dictionary<PrivateOfferConditionSubType, List<PrivateOfferConditionVO>> MainConditions
        {
            get
            {
                // Same caching rule as PreConditions, applied to the main conditions.
                if (Conditions != null && Conditions.MainCondition != null)
                {
                    sortedMainConditions = PrivateOfferConditionSorter.CreateSortedConditionLists(Conditions.MainCondition.Conditions);
                }
                return sortedMainConditions;
            }
        }

        public string OfferDescription
        {
            get;
            private set;
        }

        public PrivateOfferDescriptionVO OfferDescriptionVo
        {
            get;
            set;
        }

        public PrivateOfferUIVO CurrentUIVO
        {
            get
            {
                if (OfferDescriptionVo == null || OfferDescriptionVo.PrivateOfferUI == null)
                {
                    return null;
                }

                int stateInt = (int)State;
                // Picks the first UI entry whose StateIds is null, meaning every state, or whose
                // StateIds lists the current state's value; for example, entries with StateIds
                // [1,2] then null, in state 3, yield the second entry.
                foreach (var offerVO in OfferDescriptionVo.PrivateOfferUI)
                {
                    if (offerVO.StateIds == null || offerVO.StateIds.Contains(stateInt))
                    {
                        return offerVO;
                    }
                }
                return null;
            }
        }

        public PrivateOfferState State
        {
            get;
            private set;
        }

        public int OfferQuestId
        {
            get;
            private set;
        }

        public int Iteration
        {
            get;
            private set;
        }

        public int LastQuestStateChange
        {
            get;
            private set;
        }

        public int Duration
        {
            get;
            private set;
        }

        public float RemainingTime
        {
            get
            {
                // Goes negative once the end time has passed.
                return endTime - TimeUtil.RealTimeSinceStartup;
            }
        }

        public bool HasEnded
        {
            get
            {
                return (TimeUtil.RealTimeSinceStartup >= endTime);
            }
        }

        public float SecondsToNextStatusCheck
        {
            get
            {
                // Also goes negative after the deadline, and it is never reset.
                return secondsToNextChangeEndTime - TimeUtil.RealTimeSinceStartup;
            }
        }

        public bool HasDialog
        {
            // Needs a current UI entry with a non-empty GameObjectName, the same name
            // GetValidOffer matches.
            get { return CurrentUIVO != null && !string.IsNullOrEmpty(CurrentUIVO.GameObjectName); }
        }

        public bool IsEndState
        {
            get { return PrivateOfferStateGroups.FinalStates.Contains((int)State); }
        }

        /// <summary>
        /// Restarts the timer from the server's remaining seconds (an offer whose time ran out).
        /// </summary>
        public void SetRemainingTime(int remainingSeconds)
        {
            // Counted from now, so passing 0 makes HasEnded true at once.
            endTime = TimeUtil.RealTimeSinceStartup + remainingSeconds;
        }

        public static PrivateOfferVO CreateFromProtobuf(DataIPrivateOfferInfoNetwork privateOfferNetwork)
        {
            return new PrivateOfferVO(privateOfferNetwork);
        }

        /// <summary>
        /// Updates only iteration and state; timers and parsed data are untouched, while
        /// CurrentUIVO and IsEndState follow the new state.
        /// </summary>
        public void ChangeState(int iteration, int stateId)
        {
            Iteration = iteration;
            State = PrivateOfferStateConverters.ConvertToPrivateOfferState(stateId);
        }

        public bool CheckPreConditions(PrivateOfferConditionSubType conditionSubType, int conditionValue)
        {
            // Uses the sorted pre-conditions; with none parsed, or none for this subtype, the
            // result is true.
            return PrivateOfferConditionChecker.IsPassingCondition(PreConditions, "preCondition", conditionSubType, conditionValue);
        }

        public bool CheckMainConditions(PrivateOfferConditionSubType conditionSubType, int conditionValue)
        {
            // Same as CheckPreConditions but against the main conditions.
            return PrivateOfferConditionChecker.IsPassingCondition(MainConditions, "mainCondition", conditionSubType, conditionValue);
        }

        public override string ToString()
        {
            return typeof(PrivateOfferVO).Name + " {QuestId: " + OfferQuestId + ", Description: " + Description + ", Iteration: " + Iteration + "}";
        }

        public int TargetPlayerXP
        {
            get
            {
                var condition = PrivateOfferConditionChecker.GetCondition(MainConditions, "mainCondition", PrivateOfferConditionSubType.PlayerXP);
                // Returns 0 when no matching condition exists; a found condition always has
                // Params, since the sorter drops entries without them.
                return condition != null ? condition.Params.Value : 0;
            }
        }

        public int TargetPlayerLevel
        {
            get
            {
                var condition = PrivateOfferConditionChecker.GetCondition(MainConditions, "mainCondition", PrivateOfferConditionSubType.PlayerLevel);
                // Same lookup as TargetPlayerXP, for the player level subtype.
                return condition != null ? condition.Params.Value : 0;
            }
        }
    }
}
