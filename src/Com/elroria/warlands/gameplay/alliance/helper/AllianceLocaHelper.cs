using System;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.alliance.helper
{
    /// <summary>
    /// Localized texts of the alliance screens.
    /// </summary>
    public static class AllianceLocaHelper
    {
        /// <summary>
        /// How long ago a member last logged in, as the past-duration text ("just now", "2 hours",
        /// ...).
        /// </summary>
        public static string GetLastLoginText(double hoursSinceLastLogin)
        {
            return TimeLocalization.LocalizePastDuration(TimeSpan.FromHours(hoursSinceLastLogin));
        }
    }
}
