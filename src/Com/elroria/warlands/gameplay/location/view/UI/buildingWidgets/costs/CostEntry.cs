/*
 * Unity component that shows one cost as an icon sprite and a localized number, with SetData
 * overloads for a cost VO, a balancing cost node, or a raw key and amount; only the VO path
 * changes the text color.
 */
using System;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs
{
    public class CostEntry : MonoBehaviour
    {
        [SerializeField]
        Text text;

        [SerializeField]
        Image image;

        Color originalColor;

        [SerializeField]
        Color redColor = Color.red;

        /// <summary>
        /// Before tinting red it saves the current color, unless the text is already red, so
        /// repeated red calls keep the earlier color; a later non-red call restores it.
        /// </summary>
        public void SetData(CostEntryVO vo, float costMultiplier = 1)
        {
            image.sprite = SpriteProvider.Instance.GetSprite(vo.Icon);
            text.text = Localize.Number(vo.Amount * costMultiplier);
            if(vo.TintRed)
            {
                if(text.color != redColor)
                {
                    originalColor = text.color;
                }
                text.color = redColor;
            }
            else if(text.color == redColor)
		    {
                text.color = originalColor;
            }
        }

        public void SetData(ICostXMLNodeVO vo, float costMultiplier = 1, ResourcesVO resourcesToCompare = null)
        {
            image.sprite = SpriteProvider.Instance.GetSprite(vo.PropertyID);
            if (resourcesToCompare != null)
            {
                // With a comparison source it shows the absolute gap between the owned amount and
                // the scaled cost: owning 30 against a cost of 50 at multiplier 1 shows 20.
                text.text = Localize.Number(Math.Abs(resourcesToCompare.GetResourceById(vo.PropertyID) - (vo.Amount * costMultiplier)));
            }
            else
            {
                text.text = Localize.Number(vo.Amount * costMultiplier);
            }

        }

        public void SetData(int key, int amount)
        {
            image.sprite = SpriteProvider.Instance.GetSprite(key);
            text.text = Localize.Number(amount);
        }
    }
}
