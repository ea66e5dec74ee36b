/*
 * Works out how much of a requested value an item may take when it shares one cap with other
 * items. The cap is the current value of the item at LimitedFromId. The other items' current
 * values are subtracted from that cap.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
    public class Limit
    {
        public Limit(List<int> limited, int limitedFromId)
        {
            LimitedItems = limited;
            LimitedFromId = limitedFromId;
        }

        public Limit(int itemId, int limitedFromId)
            : this(new List<int> { itemId }, limitedFromId)
        {

        }

        public int LimitedFromId { get; set; }

        public List<int> LimitedItems { get; private set; }

        /// <summary>
        /// Example: the cap item holds 10, the other limited items hold 3 and 4, and 5 is
        /// requested. Then min(5, 10 - 7) = 3. A cap already exceeded gives 0, never a negative
        /// value.
        /// </summary>
        public double GetMaxFittingValue(int itemId, double value, Inventory inventory)
        {
            double usedValues = 0;
            foreach (int limitedId in LimitedItems)
            {
                // The item being set is skipped, because its new value replaces its current one
                // rather than adding to it.
                usedValues = limitedId != itemId ? usedValues + inventory.GetValue(limitedId) : usedValues;
            }

            double fittingValue = Math.Max(0, Math.Min(value, inventory.GetValue(LimitedFromId) - usedValues));
            return fittingValue;

        }
    }
}
