using System;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// The friend-invite data attached to an invitation (who invited whom).
    /// </summary>
    [Serializable]
    public class FriendInviteDataJson
    {
    }
}
