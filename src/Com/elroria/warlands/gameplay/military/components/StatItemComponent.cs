using System;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    /// <summary>
    /// One stat or cost row: icon, label and amount. The row keeps the per-unit amount it was made
    /// with (and, for the time row, the recruiting speed values), and ResourceCalculator writes the
    /// amount text again from them when the chosen unit count changes.
    /// </summary>
    public class StatItemComponent : MonoBehaviour
    {
        [SerializeField]
        public Image Icon;

        [SerializeField]
        public Text LabelText;

        [SerializeField]
        public Text Amount;

        public int PropertyId { get; set; }

        public float InitialAmount { get; set; }

        public float RecruitmentSpeedBonus { get; set; }

        public float MinBuffedRecruitmentTime { get; set; }

        public Action<StatItemComponent> ResourceCalculator { get; set; }
    }
}
