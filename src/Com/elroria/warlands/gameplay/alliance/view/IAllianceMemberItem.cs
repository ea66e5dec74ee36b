/*
 * Member list item with its id and a click event; gameObject and transform match Unity Component
 * members, so a MonoBehaviour satisfies them.
 */
using UnityEngine;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public interface IAllianceMemberItem
    {
        int MemberID { get; }
        GameObject gameObject { get; }
        Transform transform { get; }
        GenericEvent<int> MemberClicked { get; set; }
    }
}
