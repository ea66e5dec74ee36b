using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.facebook.model;
using com.elroria.warlands.facebook.model;
using com.elroria.warlands.gameplay.quests.vos;
using UnityEngine;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// What the game knows of the player's social account: the Facebook id bound to the game
    /// account, the profile, invitations and invite quests. The Test* values are set from the
    /// debug console to stand in for a real sign-in.
    /// </summary>
    public class SocialModel : ISocialModelReader
    {
        public static string TestFacebookToken;
        public static string TestFacebookAppId;
        public static string TestFacebookId;

        public SocialModel()
        {
            PendingRequests = new List<GraphAPIResponseJsonEntry>();
            InviteProgressQuests = new List<QuestVO>();
            InviteQuestsByLevelRequirement = new Dictionary<int, List<QuestVO>>();
        }

        public int InvitationReferrerId { get; set; }

        public string BoundFacebookId { get; set; }

        public List<GraphAPIResponseJsonEntry> PendingRequests { get; private set; }

        public FriendInviteDataJson PlayerFriendInviteData { get; set; }

        public List<QuestVO> InviteProgressQuests { get; private set; }

        public Dictionary<int, List<QuestVO>> InviteQuestsByLevelRequirement { get; private set; }

        public FacebookUserDataJson FacebookUserData { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public Texture2D ProfilePicture { get; set; }

        public bool HasFacebookAccountMapping
        {
            get { return !string.IsNullOrEmpty(BoundFacebookId); }
        }
    }
}
