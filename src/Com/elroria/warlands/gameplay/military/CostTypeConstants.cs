/*
 * String constants naming cost types, so callers compare cost type strings against one shared
 * spelling instead of repeating literals.
 */
namespace com.elroria.warlands.gameplay.military
{
    public class CostTypeConstants
    {
        public const string Recruit = "recruiting";
        const string Doubling = "doubling";
        public const string Doubling1 = "doubling1";
        public const string Doubling2 = "doubling2";
        public const string Doubling3 = "doubling3";
        public const string Ship = "ship";
        public const string SkipRecruiting = "skipRecruiting";
        public const string Upgrading = "upgrading";
        public const string SkipUpgradeDuration = "skipUpgradeDuration";
        public const string Unlock = "unlock";
        public const string PremiumUnlock = "premiumUnlock";
        public const string ReviveAll = "reviveAll";

        /// <summary>
        /// Builds a doubling key by appending the number, so GetDoubling(2) gives "doubling2",
        /// equal to Doubling2.
        /// </summary>
        public static string GetDoubling(int value)
        {
            return Doubling+value;
        }
    }
}
