/*
 * Plain value object for one cost row in CostEntry: an icon ID passed to SpriteProvider, an
 * amount, and whether to tint the row red.
 */
using System;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs
{
    public class CostEntryVO : IEquatable<CostEntryVO>
    {
        public int Icon
        {
            get;
            set;
        }

        public int Amount
        {
            get;
            set;
        }

        public bool TintRed { get; set; }

        /// <summary>
        /// Equal only when Icon, Amount and TintRed all match; null never counts as equal.
        /// </summary>
        public bool Equals(CostEntryVO other)
        {
            if (other == null)
            {
                return false;
            }

            if (Icon != other.Icon)
            {
                return false;
            }

            if (Amount != other.Amount)
            {
                return false;
            }

            if(TintRed != other.TintRed)
		    {
                return false;
		    }

            return true;
        }
    }
}
