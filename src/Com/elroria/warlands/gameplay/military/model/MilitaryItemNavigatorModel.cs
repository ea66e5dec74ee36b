using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.model
{
    /// <summary>
    /// Keeps the current regiment filter and cycles through it in a fixed order.
    /// </summary>
    public class MilitaryItemNavigatorModel
    {
        #region Fields

        /// <summary>
        /// Order sets the Next/Prev cycle; index 0 is the all-units filter that ResetFilters
        /// returns to.
        /// </summary>
        private static readonly RegimentTypeName[] regimentTypes =
        {
            RegimentTypeName.GeneralAllUnits,
            RegimentTypeName.Infantry,
            RegimentTypeName.Range,
            RegimentTypeName.Cavalry
        };

        #endregion

        #region Publics

        /// <summary>
        /// Must stay within 0..3; the public setter lets callers move it out of range, and lookups
        /// then throw.
        /// </summary>
        public int FilterIndex { get; set; }

        /// <summary>
        /// Sets the next or previous regiment type
        /// </summary>
        /// <param name="itemNavigatorButtonType">indicates which button has been pressed</param>
        /// <returns>the new regiment type</returns>
        public RegimentTypeName SetCurrentFilteredRegimentType(ItemNavigatorButtonType itemNavigatorButtonType)
        {
            if (itemNavigatorButtonType == ItemNavigatorButtonType.Next)
            {
                // Wraps from the last entry back to the first, so with 4 entries index 3 goes to
                // 0.
                FilterIndex = FilterIndex == regimentTypes.Length - 1 ? 0 : FilterIndex + 1;
            }
            else if (itemNavigatorButtonType == ItemNavigatorButtonType.Previous)
            {
                // Wraps from the first entry to the last, so index 0 goes to 3.
                FilterIndex = FilterIndex == 0 ? regimentTypes.Length - 1 : FilterIndex - 1;
            }
            // Any other button type leaves the index as it is and returns the current filter.
            return regimentTypes[FilterIndex];
        }

        /// <summary>
        /// Returns the current regiment type, based on the FilterIndex
        /// </summary>
        /// <returns></returns>
        public RegimentTypeName GetCurrentFilteredRegimentType()
        {
            return regimentTypes[FilterIndex];
        }

        /// <summary>
        /// Reset the filter index
        /// </summary>
        public void ResetFilters()
        {
            FilterIndex = 0;
        }

        #endregion
    }
}
