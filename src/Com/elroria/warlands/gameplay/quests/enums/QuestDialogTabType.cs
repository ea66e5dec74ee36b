/*
 * Quest dialog tabs: quests at 0 and daily activities at 1.
 */
namespace com.elroria.warlands.gameplay.quests.enums

{

    public enum QuestDialogTabType

    {

        QuestDialogTab,

        DailyActivitiesTab,

    }

}
