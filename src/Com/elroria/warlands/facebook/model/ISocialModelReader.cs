/*
 * Read-only view of social data: invitation referrer, bound Facebook id, pending requests, friend
 * invite data, invite quests both as a list and grouped by level requirement, the Facebook user's
 * data, name, email and profile picture, and whether an account mapping exists.
 */
using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.facebook.model;
using com.elroria.warlands.gameplay.quests.vos;
using UnityEngine;

namespace com.elroria.warlands.facebook.model
{
    public interface ISocialModelReader
    {
        int InvitationReferrerId { get; }

        string BoundFacebookId { get; }

        List<GraphAPIResponseJsonEntry> PendingRequests { get; }

        FriendInviteDataJson PlayerFriendInviteData { get; }

        List<QuestVO> InviteProgressQuests { get; }

        Dictionary<int, List<QuestVO>> InviteQuestsByLevelRequirement { get; }

        FacebookUserDataJson FacebookUserData { get; }

        string Name { get; }

        string Email { get; }

        Texture2D ProfilePicture { get; }

        bool HasFacebookAccountMapping { get; }
    }
}
