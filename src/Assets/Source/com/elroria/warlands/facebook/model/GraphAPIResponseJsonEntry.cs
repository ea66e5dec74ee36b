using System;

namespace Assets.Source.com.elroria.warlands.facebook.model
{
    /// <summary>
    /// One entry of a Graph API list reply, e.g. a pending app request.
    /// </summary>
    [Serializable]
    public class GraphAPIResponseJsonEntry
    {
    }
}
