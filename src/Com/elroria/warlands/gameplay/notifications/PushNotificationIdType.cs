/*
 * Push notification IDs. Two have explicit values; Retention1 is set to 2010 and every later
 * member counts up by one, so Retention7 is 2016 and RecruitingDone is 2024.
 */
namespace com.elroria.warlands.gameplay.notifications

{

    public enum PushNotificationIdType

    {

        IncomingAttack = 1000,

        MessageReceived = 1007,


        Retention1 = 2010,

        Retention2,

        Retention3,

        Retention4,

        Retention5,

        Retention6,

        Retention7,


        /// <summary>
        /// Members here take implicit values, so inserting one anywhere in this run renumbers every
        /// ID after it.
        /// </summary>
        BuildingDone,

        TreasureCaveDone,

        ShieldOfPeaceRunningOut,

        KingdomResourcesSent,

        KingdomUnitsSent,

        StorageFull,

        ActivityChestReady,

        RecruitingDone


    }

}
