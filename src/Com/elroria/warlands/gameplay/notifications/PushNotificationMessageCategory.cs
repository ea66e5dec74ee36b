/*
 * Message categories: NoCategory at 0 and Default at 1.
 */
namespace com.elroria.warlands.gameplay.notifications

{

    public enum PushNotificationMessageCategory

    {

        NoCategory,

        Default

    }

}
