/*
 * Holds one FactionVO per FactionEnum value in an enum-keyed dictionary and maps factions to and
 * from their position in the enum's value order. Enumerating the model yields the stored VOs. The
 * index methods use Enum.GetValues alone, so they do not depend on which factions were added.
 */
using com.elroria.warlands.commons;
using System;
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.factions.vo;
using com.elroria.warlands.gameplay.player;

namespace com.elroria.warlands.gameplay.factions.model
{
    public class FactionsModel : IEnumerable<FactionVO>
    {
        readonly Dictionary<FactionEnum, FactionVO> factions;

        public FactionsModel()
        {
            factions = new EnumDictionary<FactionEnum, FactionVO>();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FactionVO> GetEnumerator()
        {
            return factions.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns the position of factionID in Enum.GetValues order (sorted by underlying value).
        /// An ID that is not found returns 0, the same as the first value.
        /// </summary>
        public int GetFactionArrayIndex(FactionEnum factionID)
        {
            int index = 0;
            var factionArray = Enum.GetValues(typeof(FactionEnum));
            foreach (FactionEnum factionEnumValue in factionArray)
            {
                if (factionEnumValue == factionID)
                {
                    return index;
                }
                index++;
            }
            return 0;
        }

        /// <summary>
        /// Works like the overload above after casting the int to FactionEnum; an int with no
        /// matching enum value returns 0.
        /// </summary>
        public int GetFactionArrayIndex(int factionIDValue)
        {
            var factionID = (FactionEnum) factionIDValue;
            int index = 0;
            var factionArray = Enum.GetValues(typeof(FactionEnum));
            foreach (FactionEnum factionEnumValue in factionArray)
            {
                if (factionEnumValue == factionID)
                {
                    return index;
                }
                index++;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of GetFactionArrayIndex; an index outside the value array makes Array.GetValue
        /// throw.
        /// </summary>
        public FactionEnum GetFactionFromArrayIndex(int arrayIndex)
        {
            return (FactionEnum)Enum.GetValues(typeof(FactionEnum)).GetValue(arrayIndex);
        }


        /// <summary>
        /// Returns null when the faction was never added or has been removed.
        /// </summary>
        public FactionVO GetFaction(FactionEnum factionID)
        {
            FactionVO result;
            factions.TryGetValue(factionID, out result);
            return result;
        }

        public FactionVO GetFaction(int factionID)
        {
            FactionVO result;
            factions.TryGetValue((FactionEnum)factionID, out result);
            return result;
        }

        /// <summary>
        /// Adding a faction that is already present replaces its VO, so the model never holds two
        /// VOs for one ID.
        /// </summary>
        public void AddFaction(FactionVO newfaction)
        {
            if (factions.ContainsKey(newfaction.FactionID))
            {
                factions[newfaction.FactionID] = newfaction;
            }
            else
            {
                factions.Add(newfaction.FactionID, newfaction);
            }
        }

        public void RemoveFaction(FactionVO factionToRemove)
        {
            factions.Remove(factionToRemove.FactionID);
        }
    }
}
