// Stand-in for the Facebook SDK for Unity (Facebook.Unity): the FB entry point. A sign-in stand-in
// that is never logged in: Init succeeds, a sign-in and an app request (a friend invite) answer as
// cancelled, and Graph API calls answer with an error.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        private const string NotLoggedIn = "Not logged in: Facebook sign-in is not available here.";

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return false; } }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            if (callback != null)
            {
                callback(new LoginResult(new ResultContainer(new Dictionary<string, object> { { "cancelled", true } })));
            }
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
            int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            if (callback != null)
            {
                callback(new AppRequestResult(new ResultContainer(new Dictionary<string, object> { { "cancelled", true } })));
            }
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            if (callback != null)
            {
                callback(new GraphResult(new ResultContainer(new Dictionary<string, object> { { "error", NotLoggedIn } })));
            }
        }
    }
}
