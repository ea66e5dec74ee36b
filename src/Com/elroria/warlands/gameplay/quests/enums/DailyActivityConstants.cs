/*
 * Category balancing names for daily and special daily activities, shared by quest code.
 */
namespace com.elroria.warlands.gameplay.quests.enums {
    public class DailyActivityConstants {
        public static string SpecialDailyActivities = "specialDailyActivities";
        public static string DailyActivities = "dailyActivities";
    }
}
