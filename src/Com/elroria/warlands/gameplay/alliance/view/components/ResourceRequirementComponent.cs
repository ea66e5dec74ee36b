/*
 * Shows one resource cost as an icon plus a localized amount scaled by a multiplier. The
 * CostEntryVO overload also switches between the ok and not-ok state icons from the entry's
 * TintRed flag. The ICostXMLNodeVO overload leaves those icons as they are and can instead show
 * the distance from a given resource stock.
 */
using System;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiWidgets.UIHelpers;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    using location.view.UI.buildingWidgets.costs;
        
    public class ResourceRequirementComponent : MonoBehaviour 
    {
        [SerializeField] private Text text;
        [SerializeField] private Image image;
        [SerializeField] private GameObject iconStateOk;
        [SerializeField] private GameObject iconStateNOk;

        public void SetData(CostEntryVO vo, float costMultiplier = 1){
            image.sprite = SpriteProvider.Instance.GetSprite(vo.Icon);
            text.text = Localize.Number(vo.Amount * costMultiplier);
            iconStateNOk.SetActive(vo.TintRed);
            iconStateOk.SetActive(!vo.TintRed);
        }

        public void SetData(ICostXMLNodeVO vo, float costMultiplier = 1, ResourcesVO resourcesToCompare = null)
        {
            image.sprite = SpriteProvider.Instance.GetSprite(vo.PropertyID);

            //if resourcesToCompare is != null, the resource value will be used as the initial resource value and only the difference of the research is displayed
            if (resourcesToCompare != null)
            {
                // Example: a stock of 1000 for this resource, amount 300 and multiplier 2 give
                // |1000 - 600| = 400; the absolute value keeps the shown number non-negative when
                // the cost exceeds the stock.
                text.text = Localize.Number(System.Math.Abs(resourcesToCompare.GetResourceById(vo.PropertyID)-vo.Amount*costMultiplier));
            }
            else
            {
                text.text = Localize.Number(vo.Amount * costMultiplier);
            }
        }
    }
}
