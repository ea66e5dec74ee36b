/*
 * A ScriptableObject asset that maps event names to display setups. Server event types are
 * converted to their names and looked up. Names starting with the activity chest or time missions
 * name go to their dedicated setups. Any other name is looked up in the specialEventEntries array
 * by exact match.
 */
using UnityEngine;
using System;

using static Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork;

using com.elroria.warlands.specialEventSystem.View;
using com.elroria.warlands.specialEventSystem.enums;

namespace com.elroria.warlands.specialEventSystem.config
{
    public class SpecialEventConfiguration : ScriptableObject
    {
        [SerializeField]
        [Tooltip("all setups for the events. increase the amount when more is needed")]
        private SpecialEventSetup[] specialEventEntries;

        [SerializeField]
		private ActivityChestSpecialEventSetup activityChestSetup;

		[SerializeField]
		private TimeMissionsSpecialEventSetup timeMissionsSetup;

		[SerializeField]
		private string friendInviteCampAssetId = "friend_invite";

        public SpecialEventSetup[] SpecialEventSetups
        {
            get { return specialEventEntries; }
        }

        public SpecialEventSetup GetEventSetupByServerType(DataSpecialEventType type)
        {
            // Uses the enum member's name; for example, POINTS_EVENT_DAILY looks for an entry
            // named "POINTS_EVENT_DAILY".
            return GetEventSetupByEventName(type.ToString());
        }

        public string FriendInviteCampAssetId
        {
            get { return friendInviteCampAssetId; }
        }

        public ActivityChestSpecialEventSetup ActivityChestSetup
        {
            get { return activityChestSetup; }
        }

        public TimeMissionsSpecialEventSetup TimeMissionsSetup
        {
            get { return timeMissionsSetup; }
        }

        public SpecialEventSetup GetEventSetupByEventName(String eventStreamTypeName)
        {
            // These prefix checks run before the array search, so any name starting with either
            // prefix resolves to its dedicated setup, even if the array has an exact match.
            if (eventStreamTypeName.StartsWith(EventStreamType.AcitvityChest.ToString()))
            {
                return activityChestSetup;
            }
			else if (eventStreamTypeName.StartsWith(EventStreamType.TimeMissions.ToString()))
			{
				return timeMissionsSetup;
			}
            else
            {
                // A linear search where the first matching entry wins if names repeat. It returns
                // null when nothing matches, and callers must handle that.
                for (int i = 0; i < specialEventEntries.Length; i++)
                {
                    var setup = specialEventEntries[i];
                    if (setup.EventName == eventStreamTypeName)
                    {
                        return specialEventEntries[i];
                    }
                }
            }

            return null;
        }
    }
}
