/*
 * Holds references to the role icon and to the name, weekly and total donation Text fields of one
 * member row. It has no logic; other code fills the fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceDonationItemComponent : MonoBehaviour
    {
        [SerializeField]
        public Image MemberRoleIcon;

        [SerializeField]
        public Text MemberNameValueText;

        [SerializeField]
        public Text WeeklyPremiumDonationValueText;

        [SerializeField]
        public Text WeeklyResourcesDonationValueText;

        [SerializeField]
        public Text TotalPremiumDonationValueText;

        [SerializeField]
        public Text TotalResourcesDonationValueText;
    }
}
