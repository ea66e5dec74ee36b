/*
 * Shows one alliance member's name, level, honor and rank icon in a list row. A click fires
 * MemberClicked with the member id stored by UpdateMember. The IAllianceMemberItem members expose
 * Unity's gameObject and transform through explicit implementations.
 */
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceInfoViewMemberItem : MonoBehaviour, IAllianceMemberItem
    {
        /// <summary>
        /// A settable property rather than an event, so it is assigned from outside this class.
        /// </summary>
        public GenericEvent<int> MemberClicked { get; set; }

        GameObject IAllianceMemberItem.gameObject { get { return this.gameObject; } }
        Transform IAllianceMemberItem.transform { get { return this.transform; } }

        #region Script piont

        [Header("Script Elements")]
        [SerializeField]
        private Text memberName;
        [SerializeField]
        private Text memberLevel;
        [SerializeField]
        private Text memberHonor;
        [SerializeField]
        private Image rankIcon;

        #endregion


        #region Button connection point

        public int MemberID { get; private set; }

        #endregion


        #region Functions

        /// <summary>
        /// MemberID stays 0 until this runs, so a click before it reports id 0.
        /// </summary>
        public void UpdateMember(int memberId, string mName, string mLevel, string mHonor, Sprite rankIconSprite)
        {
            memberName.text = mName;
            memberLevel.text = mLevel;
            memberHonor.text = mHonor;
            this.MemberID = memberId;
            rankIcon.sprite = rankIconSprite;
        }

        #region UI_OnCLICK

        /// <summary>
        /// Wired to the row's click in the UI; passes the id stored by the last UpdateMember call.
        /// </summary>
        public void UI_OnMemberClicked()
        {
            MemberClicked.Fire(MemberID);
        }

        #endregion

        #endregion

    }
}
