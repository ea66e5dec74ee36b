using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.tracking.components
{
    /// <summary>
    /// Starts the mobile app tracking after the first successful login. This build has no tracking
    /// SDK, so tracking stays off and that is logged.
    /// </summary>
    public static class TuneMobileAppTracking
    {
        public static void InitializeTune(IInjectionBinder injectionBinder)
        {
            Debug.Log("TuneMobileAppTracking: no tracking SDK on " + Application.platform + ", tracking stays off");
        }
    }
}
