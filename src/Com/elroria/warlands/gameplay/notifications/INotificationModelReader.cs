/*
 * Exposes an on/off map keyed by push notification message category.
 */
using System.Collections.Generic;



namespace com.elroria.warlands.gameplay.notifications

{

    public interface INotificationModelReader

    {

        Dictionary<PushNotificationMessageCategory, bool> Categories {get;}

    }

}
