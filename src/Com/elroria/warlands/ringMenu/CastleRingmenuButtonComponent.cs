/*
 * Ring menu button typed by BuildingSelectionButtonType; all behaviour comes from
 * AUIRingMenuButton.
 */
using com.elroria.warlands.gameplay.location.components.buildings;
using UnityEngine;


namespace com.elroria.warlands.ringMenu
{
    public class CastleRingmenuButtonComponent : AUIRingMenuButton<BuildingSelectionButtonType>
    {

    }
}
