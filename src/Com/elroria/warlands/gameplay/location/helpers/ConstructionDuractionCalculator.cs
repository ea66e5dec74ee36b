/*
 * Scales balancing build durations by an area's speed value and formats the result for display.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class ConstructionDuractionCalculator
    {
        public static int CalculateBuildingDuration(this AreaEntity areaEntity, float originalDuration)
        {
            // Example: base 600 with an area value of 1.5 gives 600 × 0.667 = 400. The int cast
            // truncates any fraction.
            return (int)(originalDuration * (1d / areaEntity.GetValue(101100035)));
        }


        public static float CurrentBuildingDurationSpeedModification(this AreaEntity areaEntity)
        {
            return (float) (1d / areaEntity.GetValue(101100035));
        }

        public static string GetLocalizedCalculateBuildingDuration(this AreaEntity areaEntity, float originalDuration)
        {
            // Zero or negative durations show the localized instant text instead of a duration.
            return originalDuration > 0 ? Localize.Duration(CalculateBuildingDuration(areaEntity, originalDuration), LocalizeDurationOptions.Short) : Localize.Text("general_instant");

        }
    }
}
