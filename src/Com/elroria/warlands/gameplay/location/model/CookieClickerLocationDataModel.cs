/*
 * Tracks per-resource counts against per-resource caps and clears the counts once a timed window,
 * set through DeltaToDailyCap, has elapsed. Counts and caps are keyed by every ResourceType except
 * None. Caps start at 260 until SetCookieClickerDailyCap replaces them.
 */
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.commons;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.model
{
    public class CookieClickerLocationDataModel : ICookieClickerLocationDataModel
    {
        //Player resources
        private readonly Dictionary<ResourceType, int> resources;

        private readonly Dictionary<ResourceType, int> cookieClickerDailyCap;

        private readonly int dummyDailyCap = 260;
        private int deltaToDailyCap;
        private float timeStampDailyCap;

        public int BundleTimer { get; set; }

        public CookieClickerLocationDataModel()
        {
            resources = new EnumDictionary<ResourceType, int>();
            cookieClickerDailyCap = new EnumDictionary<ResourceType, int>();
            foreach (ResourceType type in Enum.GetValues(typeof (ResourceType)))
            {
                if (type != ResourceType.None)
                {
                    resources[type] = 0;
                    cookieClickerDailyCap[type] = dummyDailyCap;
                }
            }

            ResetResources();
        }

        private void ResetResources()
        {
            foreach (ResourceType type in Enum.GetValues(typeof(ResourceType)))
            {
                if (type != ResourceType.None)
                {
                    resources[type] = 0;
                }
            }
        }

        public void SetCookieClickerDailyCap(ResourceType id, int amount)
        {
            cookieClickerDailyCap[id] = amount;
        }

        public int GetCookieClickerDailyCap(ResourceType id)
        {
            return cookieClickerDailyCap[id];
        }

        /// <summary>
        /// Setting the window length also stamps Time.time, so the window restarts from the moment
        /// it is set.
        /// </summary>
        public int DeltaToDailyCap
        {
            get { return deltaToDailyCap; }
            set
            {
                deltaToDailyCap = value;
                timeStampDailyCap = Time.time;
            }
        }

        public int GetResourceByID(ResourceType id)
        {
            return resources[id];
        }

        /// <summary>
        /// Adds without checking against the cap. Negative amounts subtract.
        /// </summary>
        public void ChangeResourceStockByID(ResourceType id, int amount)
        {
            resources[id] += amount;
        }

        /// <summary>
        /// Once more than deltaToDailyCap seconds have passed since the delta was set, all counts
        /// are cleared and this resource restarts at the given amount. The timestamp is renewed
        /// here, so the next reset waits for a full window.
        /// </summary>
        private void CheckResetTimer(ResourceType id, int amount)
        {
            // Time.time is seconds since startup. With the delta left at 0, any call in a later
            // frame than the last stamp resets the counts.
            if (Time.time - timeStampDailyCap > deltaToDailyCap)
            {
                ResetResources();
                resources[id] = amount;
                timeStampDailyCap = Time.time;
            }
        }

        /// <summary>
        /// Example: cap 260, window elapsed, call with 20: the counts clear, this resource becomes
        /// 20, and 20 &gt;= 260 is false. Otherwise the stored count is compared unchanged, so the
        /// argument matters only on a reset.
        /// </summary>
        public bool CheckDailyCap(ResourceType id, int currentBundleAmount)
        {
            CheckResetTimer(id, currentBundleAmount);
            return resources[id] >= cookieClickerDailyCap[id];
        }
    }
}
