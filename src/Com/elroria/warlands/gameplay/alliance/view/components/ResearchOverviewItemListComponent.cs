/*
 * Shows a headed list of research buffs, one row per distinct property id, with the values of
 * repeated ids summed. UpdateBuffs first merges the incoming buff nodes into per-property totals.
 * It then fills the rows in activeBuffItems by position, cloning the hidden template through
 * createBuffItem when more rows are needed, and finally hands surplus rows to destroyItem. Awake
 * must run before UpdateBuffs, since it creates the row list and hides the template.
 */
namespace com.elroria.warlands.gameplay.alliance.view.components
{
	using System.Collections.Generic;
    using UnityEngine;
    using Elroria.Core.Localization;
    using UnityEngine.UI;

    using com.elroria.warlands.uiWidgets.UIHelpers;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
    using com.elroria.warlands.uiSystem;
	

    public class ResearchOverviewItemListComponent : MonoBehaviour
    {
        [SerializeField]
        private ResearchBuffItemComponent buffItemTemplate;

        [SerializeField]
        private Text headlineText;
      
        /// <summary>
        /// Rows created so far, in display order; index i is reused for the i-th property on the
        /// next update. Rows handed to destroyItem stay in this list, deactivated and detached, and
        /// are re-parented and reactivated if a later update needs that index again.
        /// </summary>
        private List<GameObject> activeBuffItems;

        protected void Awake()
        {
            if(activeBuffItems == null)
            {
                activeBuffItems = new List<GameObject>();
            }
            buffItemTemplate.gameObject.SetActive(false);
        }

        /// <summary>
        /// Running total for one property: the value type comes from the first node seen for that
        /// id, and value accumulates across all nodes with that id.
        /// </summary>
        private struct UpdateBuffHelper
        {
            public int propertyId;
            public string valueType;
            public double value;
        }

        public void UpdateBuffs(List<BuffXmlNodeVO> buffVOs, string titleText)
        {
            Dictionary<int, UpdateBuffHelper> buffsToShow = new Dictionary<int, UpdateBuffHelper>();
            List<int> insertionUpdateBuffIndices = new List<int>();

            for(int i = 0; i < buffVOs.Count; ++i)
            {
                UpdateBuffHelper helper;
                BuffXmlNodeVO buffNodeVO = buffVOs[i];
                // Example: nodes with (id, value) of (7, 5), (9, 2) and (7, 3) give totals 7 -> 8
                // and 9 -> 2, and the id list receives 7 and then 9.
                bool isIn = buffsToShow.TryGetValue(buffNodeVO.PropertyID, out helper);
                if(!isIn)
                {
                    helper = new UpdateBuffHelper();
                    helper.propertyId = buffNodeVO.PropertyID;
                    helper.value = buffNodeVO.Value;
                    helper.valueType = buffNodeVO.ValueType;

                    insertionUpdateBuffIndices.Push(helper.propertyId);

                    buffsToShow.Add(helper.propertyId, helper);

                }else
                {
                    helper.value += buffNodeVO.Value;
                    // The helper is a struct copy, so the updated value has to be written back
                    // into the dictionary or the sum would be lost.
                    buffsToShow[helper.propertyId] = helper;
                }
            }

            for (int i = 0; i < insertionUpdateBuffIndices.Count; ++i)
            {
                UpdateBuffHelper helper = buffsToShow[insertionUpdateBuffIndices[i]];

                GameObject item;
                if (i < activeBuffItems.Count)
                {
                    item = activeBuffItems[i];
                    item.SetActive(true);
                    // Reused rows may have been detached by destroyItem, so they are re-parented
                    // here with worldPositionStays false to keep their layout-relative transform.
                    item.transform.SetParent(gameObject.transform, false);
                }
                else
                {
                    item = createBuffItem();
                }

                ResearchBuffItemComponent component = item.GetComponent<ResearchBuffItemComponent>();
                component.FillItem(helper.propertyId, helper.value, helper.valueType);
            }

            // Rows beyond the number of distinct properties are hidden; with an empty buff list
            // every row is hidden and only the headline changes.
            for (int i = insertionUpdateBuffIndices.Count; i < activeBuffItems.Count; ++i)
            {
                destroyItem(activeBuffItems[i]);
            }

            // titleText is a localization key, not display text.
            headlineText.text = Localize.Text(titleText);
        }

        private GameObject createBuffItem()
        {
            // The template is inactive, so the copy must be activated and parented explicitly
            // before it shows up; it is also registered in activeBuffItems so later updates reuse
            // it.
            GameObject buffItemGo = GameObject.Instantiate(buffItemTemplate.gameObject);
            buffItemGo.SetActive(true);
            buffItemGo.transform.SetParent(gameObject.transform, false);
            activeBuffItems.Add(buffItemGo);
            return buffItemGo;
        }

        /// <summary>
        /// Hides and detaches a row without destroying the GameObject, so it stays available for
        /// reuse by index.
        /// </summary>
        public void destroyItem(GameObject go)
        {
            go.SetActive(false);
            go.transform.SetParent(null);
        }
    }
}
