using System;

namespace Assets.Source.com.elroria.warlands.facebook.model
{
    /// <summary>
    /// The signed-in user's profile as the Graph API returns it.
    /// </summary>
    [Serializable]
    public class FacebookUserDataJson
    {
    }
}
