using System;

namespace com.elroria.warlands.gameplay.military.enums
{
    /// <summary>
    /// Boxed enum extension for getting a zero indexed value for MilitaryType
    /// </summary>
    public static class MilitaryTypeIndexConverter
    {
        /// <summary>
        /// Returns a zero indexed integer for MilitaryType
        /// </summary>
        /// <param name="militaryType">The type of the military item</param>
        /// <returns>A zero indexed int value representing the military type index</returns>
        public static int ToIndex(this MilitaryType militaryType)
        {
            // Maps Soldier to 0 and Tool to 1 so the result can index arrays; None gives -1, which
            // is not a valid index.
            switch (militaryType)
            {
                case MilitaryType.None:
                    return -1;
                case MilitaryType.Soldier:
                    return 0;
                case MilitaryType.Tool:
                    return 1;
                default:
                    // Any other enum value throws, so adding a MilitaryType needs a new case here.
                    throw new ArgumentOutOfRangeException("military type");
            }
        }
    }
}
