/*
 * Builds the member rows from two templates: AllianceViewMemberItem for the own alliance and
 * AllianceInfoViewMemberItem for others. It keeps them in items alongside the UIItemList.
 * items.Count drives the AMOUNT in the header, so building, removing and the header stay tied
 * through UpdateHeader. Kick events are wired only on own-alliance rows other than OwnPlayerId,
 * and editing mode skips the own row too. Set OwnPlayerId and the limit before filling the list,
 * since both are read while rows are built or the header is drawn.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.extensionMethods;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    /// <summary>
    /// Member list tab: one row per member with name and rank icon, and the member count against
    /// the limit in the header. Rows of the own alliance can be switched to editing, where the
    /// leader kicks members (not the own player); rows of other alliances only open the member.
    /// </summary>
    public class AllianceMemberListTabView : AAllianceTabView
    {
        /// <summary>
        /// Fires only from own-alliance rows and never with OwnPlayerId, because the own row gets
        /// no kick handler.
        /// </summary>
        public event GenericEvent<int> KickPlayerEvent;
        public event GenericEvent<int> MemberClickedEvent;

        [SerializeField] private UIItemList memberList;
        [SerializeField] private AllianceViewMemberItem ownAllianceMemberTemplate;
        [SerializeField] private AllianceInfoViewMemberItem memberTemplate;
        [SerializeField] private UILocalizeText membersAmountHeader;
        [SerializeField] private GameObject managementButton;
        [SerializeField] private AllianceConfiguration allianceConfiguration;

        /// <summary>
        /// Mirrors the rows in memberList; any code that adds or removes a row must update both so
        /// the header count stays right.
        /// </summary>
        private readonly List<IAllianceMemberItem> items = new List<IAllianceMemberItem>();
        /// <summary>
        /// Kept so that later UpdateHeader calls after list changes can redraw the limit; it is 0
        /// until SetMembersAmountHeaderText runs.
        /// </summary>
        private int maxMembers;

        /// <summary>
        /// Defaults to 0, so it must be set before SetMemberListContent, which reads it when wiring
        /// kick handlers.
        /// </summary>
        public int OwnPlayerId { get; set; }

        public KingdomType CurrentKingdom { get; set; }

        /// <summary>
        /// Only the leader gets the button that switches the rows to editing.
        /// </summary>
        public void SetManagementButton(DataAllianceRankNetwork.DataAllianceRankType rank)
        {
            managementButton.SetActive(rank == DataAllianceRankNetwork.DataAllianceRankType.LEADER);
        }

        public void SetMembersAmountHeaderText(int maximumMembers)
        {
            maxMembers = maximumMembers;
            UpdateHeader();
        }

        public void SetMemberListContent(List<AllianceMemberVO> members, bool ownAlliance)
        {
            // Old rows are destroyed together with their event subscriptions, and items is cleared
            // so its count matches the new list.
            memberList.gameObject.DestroyAllChildren();
            items.Clear();
            foreach (AllianceMemberVO member in members)
            {
                Sprite rankIcon = allianceConfiguration.GetIconForRank(member.Rank);
                IAllianceMemberItem item;
                if (ownAlliance)
                {
                    var ownItem = Instantiate(ownAllianceMemberTemplate.gameObject).GetComponent<AllianceViewMemberItem>();
                    ownItem.UpdateMember(member.ID, member.Name, string.Empty, string.Empty, string.Empty, rankIcon);
                    // With five own-alliance members, four rows get a kick handler. The own row
                    // has none, so it cannot fire a kick.
                    if (member.ID != OwnPlayerId)
                    {
                        ownItem.MemberKickEvent += OnKickMember;
                    }
                    item = ownItem;
                }
                else
                {
                    var otherItem = Instantiate(memberTemplate.gameObject).GetComponent<AllianceInfoViewMemberItem>();
                    otherItem.UpdateMember(member.ID, member.Name, string.Empty, string.Empty, rankIcon);
                    item = otherItem;
                }
                // Assigned rather than added, so each row calls exactly one click handler.
                item.MemberClicked = OnMemberClicked;
                item.gameObject.SetActive(true);
                items.Add(item);
                memberList.AddElement(item.transform.rectTransform());
            }
            memberList.RepositionNow();
            UpdateHeader();
        }

        /// <summary>
        /// An unknown id leaves everything unchanged. A known one is removed from items and the
        /// list and destroyed, so a header of 12/20 becomes 11/20.
        /// </summary>
        public void RemoveMemberItem(int memberId)
        {
            IAllianceMemberItem item = items.Find(entry => entry.MemberID == memberId);
            if (item == null)
            {
                return;
            }
            items.Remove(item);
            memberList.RemoveElement(item.transform.rectTransform());
            Destroy(item.gameObject);
            UpdateHeader();
        }

        public void UI_OnToggleEditing()
        {
            foreach (IAllianceMemberItem item in items)
            {
                var ownItem = item as AllianceViewMemberItem;
                // The cast fails for other-alliance rows, and the own row is skipped, so only
                // kickable rows switch to editing.
                if (ownItem != null && ownItem.MemberID != OwnPlayerId)
                {
                    ownItem.ToggleEditing();
                }
            }
        }

        private void UpdateHeader()
        {
            // The keys are replaced in the localized text; eleven rows against a limit of twenty
            // give AMOUNT 11 and MAX 20.
            membersAmountHeader.Hashtable = new Hashtable { { "{AMOUNT}", items.Count }, { "{MAX}", maxMembers } };
        }

        private void OnKickMember(int memberId)
        {
            KickPlayerEvent.Fire(memberId);
        }

        private void OnMemberClicked(int memberId)
        {
            MemberClickedEvent.Fire(memberId);
        }
    }
}
