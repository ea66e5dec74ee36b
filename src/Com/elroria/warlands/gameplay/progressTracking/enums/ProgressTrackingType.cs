/*
 * Tracked progress kinds, numbered 0 to 9. They cover building, recruiting, upgrading, healing and
 * repair, received resources and troops, and sent alliance resources.
 */
namespace com.elroria.warlands.gameplay.progressTracking.enums

{

    public enum ProgressTrackingType

    {

        Building,

        RecruitSoldier,

        RecruitTool,

        UpgradeSoldier,

        UpgradeTool,

        ReceiveResources,

        ReceiveTroops,

        HealSoldier,

        RepairTool,

        SendAllianceResources

    }

}
