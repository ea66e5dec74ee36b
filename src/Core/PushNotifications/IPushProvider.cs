/*
 * Push provider contract. SetAuth supplies an app key and secret. A caller registers or
 * unregisters either a device token or an APID with a GCM registration ID, and outcomes come back
 * through four events: successes without data, failures with an error string.
 */
using System.Collections;

namespace Core.PushNotifications
{
    public delegate void OnTokenRegisteredEvent();
    public delegate void OnTokenRegisterFailedEvent(string error);
    public delegate void OnTokenUnRegisteredEvent();
    public delegate void OnTokenUnRegisterFailedEvent(string error);

    public interface IPushProvider
    {
        event OnTokenRegisteredEvent OnTokenRegistered;
        event OnTokenUnRegisteredEvent OnTokenUnRegistered;
        event OnTokenRegisterFailedEvent OnTokenRegisterFailed;
        event OnTokenUnRegisterFailedEvent OnTokenUnRegisterFailed;

        void SetAuth(string appKey, string appSecret);
        void RegisterDeviceToken(string alias, ArrayList tags, string token);
        void UnregisterDeviceToken(string token);
        /// <summary>
        /// Takes alias and tags like RegisterDeviceToken; unregistering needs both IDs again but no
        /// alias.
        /// </summary>
        void RegisterAPID(string alias, ArrayList tags, string APID, string GCMRegistrationID);
        void UnregisterAPID(string APID, string GCMRegistrationID);
    }
}
