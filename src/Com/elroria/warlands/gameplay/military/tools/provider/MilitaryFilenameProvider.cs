using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.tools.provider
{
    /// <summary>
    /// Names the image asset of a soldier or tool: the unit's name, then for soldiers the faction
    /// whose look it has, and "_small" for the icon version.
    /// </summary>
    public static class MilitaryFilenameProvider
    {
        private const string SmallPostfix = "_small";

        public static string GetFilename(MilitaryType militaryType, string name, string factionName, bool useSmallVersion)
        {
            // Tools look the same for every faction.
            string filename = militaryType == MilitaryType.Soldier && !string.IsNullOrEmpty(factionName)
                ? name + "_" + factionName
                : name;
            return useSmallVersion ? filename + SmallPostfix : filename;
        }
    }
}
