/*
 * Quest objective kinds, with None at 0 and positional values after it. They cover battles,
 * alliances, buildings, reputation, purchases, military production, gathering, account steps,
 * kingdoms, chat, caves, hero XP and event tokens. Adding a member anywhere but the end renumbers
 * the rest.
 */
namespace com.elroria.warlands.gameplay.quests.enums

{

    public enum QuestType

    {

        None,

        BattlePvp,

        BattlePve,

        JoinAlliance,

        HaveBuildings,

        HaveHonorLevel,

        BuyHc,

        RecruitUnits,

        ProduceTools,

        UpgradeUnits,

        UpgradeTools,

        ReachHappiness,

        GatherStone,

        GatherWood,

        CollectTaxes,

        ChooseName,

        HaveFearLevel,

        SaveAccount,

        ExploreHeroCave,

        UnlockKingdom,

        UseChat,

        StartRecruit,

        StartProduction,

        GetFear,

        GetHonor,

        SupportBattle,

        StartHeal,

        EnterCave,

        PvpFaction,

        GetHeroXp,

        KillNpcMain,

        GetPointsEventTokens,

    }

}
