/*
 * Shows one member row of the alliance list: name, level, honor, distance, rank icon and login
 * status. The row can switch between its stats and its editing controls. UpdateMember stores the
 * member id that both UI_OnMemberClicked and UI_OnKickMember fire. SetLoginStatus colours the
 * status icon from the hours since last login and takes the text from AllianceLocaHelper.
 */
using com.elroria.warlands.gameplay.alliance.helper;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceViewMemberItem : MonoBehaviour, IAllianceMemberItem
    {
        public GenericEvent<int> MemberClicked { get; set; }
        /// <summary>
        /// Unlike MemberClicked this is a real event, so listeners subscribe with += instead of
        /// assigning it.
        /// </summary>
        public event GenericEvent<int> MemberKickEvent;

        GameObject IAllianceMemberItem.gameObject { get { return this.gameObject; } }
        Transform IAllianceMemberItem.transform { get { return this.transform; } }

        #region Script piont

        [Header("Script Elements")]
        [SerializeField]
        private Text memberName;
        [SerializeField]
        private Text timeSinceLastLogin;
        [SerializeField]
        private Text memberLevel;
        [SerializeField]
        private Text memberHonor;
        [SerializeField]
        private Text memberDistance;
        [SerializeField]
        private Image statusIcon;
        [SerializeField]
        private Image rankIcon;
        [Header("UI Elements")]
        [SerializeField]
        private Color[] loginStates;
        [SerializeField]
        private GameObject memberEditingGO;
        [SerializeField]
        private GameObject memberStats;


        /// <summary>
        /// 0.2 hours is 12 minutes; below this a member counts as online.
        /// </summary>
        private const float HoursToBecomeAway = 0.2f;

        #endregion


        #region Button connection point

        public int MemberID { get; private set; }

        #endregion


        #region Functions

        public void UpdateMember(int memberId, string mName, string mLevel, string mHonor, string mDistance, Sprite rankIconSprite)
        {
            memberName.text = mName;
            memberLevel.text = mLevel;
            memberHonor.text = mHonor;
            memberDistance.text = mDistance;
            this.MemberID = memberId;
            rankIcon.sprite = rankIconSprite;
        }

        public void SetLoginStatus(double hoursSinceLastLogin)
        {
            statusIcon.color = GetStatusColor(hoursSinceLastLogin);
            timeSinceLastLogin.text = AllianceLocaHelper.GetLastLoginText(hoursSinceLastLogin);
        }

        /// <summary>
        /// loginStates needs at least three colours, read as offline, away and online at indexes 0,
        /// 1 and 2; with fewer the result is magenta. Examples: 0.1 hours gives loginStates[2], 5
        /// hours gives loginStates[1], and 24 or 30 hours give loginStates[0].
        /// </summary>
        private Color GetStatusColor(double hoursSinceLastLogin)
        {
            if (loginStates.Length < 3)
            {
                return Color.magenta;
            }

            if (hoursSinceLastLogin < HoursToBecomeAway)
            {
                //isOnline
                return loginStates[2];
            }

            if (hoursSinceLastLogin > HoursToBecomeAway && hoursSinceLastLogin < 24)
            {
                //isAway
                return loginStates[1];
            }

            //isOffline
            return loginStates[0];
        }


        #region UI_OnCLICK

        public void UI_OnMemberClicked()
        {
            MemberClicked.Fire(MemberID);
        }

        public void UI_OnKickMember()
        {
            // Fires the id set by UpdateMember, the same one UI_OnMemberClicked reports.
            MemberKickEvent.Fire(MemberID);
        }

        #endregion



        /// <summary>
        /// Flips each object on its own, so the two stay mutually exclusive only if exactly one of
        /// them is active to begin with.
        /// </summary>
        public void ToggleEditing()
        {
            memberEditingGO.SetActive(!memberEditingGO.activeSelf);
            memberStats.SetActive(!memberStats.activeSelf);
        }

        #endregion

    }
}
