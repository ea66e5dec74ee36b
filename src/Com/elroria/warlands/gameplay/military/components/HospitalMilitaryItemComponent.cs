/*
 * Military item view for the hospital list that takes its icon from the linked soldier's id
 * instead of the item's own unit id.
 */
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.military.components
{
    public class HospitalMilitaryItemComponent : MilitaryItemComponent
    {
        protected override void UpdateUnitIcon()
        {
            var hospitalItemVO = MilitaryItemVO as MilitaryHospitalItemVO;
            // If the VO is not a MilitaryHospitalItemVO, the icon stays as it was.
            if (hospitalItemVO != null)
            {
                unitIcon.sprite = Singleton<SpriteProvider>
                    .Instance.GetSprite(hospitalItemVO.LinkedSoldierID);    
            }                       
        }
    }
}
