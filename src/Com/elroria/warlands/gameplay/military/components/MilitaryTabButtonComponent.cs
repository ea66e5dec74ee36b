/*
 * Inspector data for one tab button: the military type and production type it stands for, which
 * MilitaryTabButtonsComponent reads to match tabs and report clicks.
 */
using com.elroria.warlands.gameplay.military.enums;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.military.components
{
    public class MilitaryTabButtonComponent
        : MonoBehaviour
    {
        [SerializeField] public MilitaryType MilitaryType;
        [SerializeField] public MilitaryProductionType MilitaryProductionType;
    }
}
