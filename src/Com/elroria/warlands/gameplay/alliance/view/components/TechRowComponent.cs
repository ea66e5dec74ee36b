/*
 * Builds one row of the tech tree from an ordered list of research entries and keeps the created
 * items so they can be refreshed later. AddItems clones the hidden item template once per entry.
 * Null entries become placeholder slots with their content hidden, and real entries become fully
 * set-up items via AddItem. UpdateItem then finds items by the research they show and tells them
 * to redraw.
 */
using System.Collections.Generic;
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.research;
using UnityEngine;
using com.elroria.warlands.gameplay.callOuts.xmlInfo.components;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    public class TechRowComponent : MonoBehaviour
    {
        [SerializeField]
        private TechUpgradeItemComponent techUpgradeItemComponentTemplate;

        /// <summary>
        /// Only real research items are tracked; placeholders are not, so UpdateItem never reaches
        /// them.
        /// </summary>
        private List<TechUpgradeItemComponent> items = new List<TechUpgradeItemComponent>();


        protected void Awake()
        {
            techUpgradeItemComponentTemplate.gameObject.SetActive(false);
        }

        public void AddItems(List<ResearchVO> researchVos, RunningResearchVO runningResearchVO)
        {
            for (int i = 0; i < researchVos.Count; i++)
            {
                ResearchVO researchVO = researchVos[i];
                if (researchVO != null)
                {
                    AddItem(runningResearchVO, researchVO);
                }
                else
                {
                    // The placeholder keeps the row's slot spacing while showing no content.
                    GameObject emptyItem = GameObject.Instantiate(techUpgradeItemComponentTemplate.gameObject);
                    TechUpgradeItemComponent component = emptyItem.GetComponent<TechUpgradeItemComponent>();
                    emptyItem.SetActive(true);
                    emptyItem.transform.SetParent(gameObject.transform, false);

                    component.ItemSetActive(false);
                }
                
            }

        }

        private void AddItem(RunningResearchVO runningResearchVO,ResearchVO researchVO)
        {
            GameObject item = GameObject.Instantiate(techUpgradeItemComponentTemplate.gameObject);
            TechUpgradeItemComponent component = item.GetComponent<TechUpgradeItemComponent>();
            TechTreeConnectorComponent techTreeConnectorComponent = item.GetComponent<TechTreeConnectorComponent>();

            component.ResearchVO = researchVO;

            // Assumes the active level has at least one buff; the first buff's property id picks
            // the icon.
            component.SetIcon(researchVO.GetActiveLevel().Buffs[0].PropertyID);
            component.ShowLockIcon(!researchVO.Unlocked);
            component.SetLevel(researchVO.GetResearchLevel(), researchVO.GetMaxLevel());

            // Only the item whose research is the one currently running gets a progress bar; every
            // other item has its slider hidden.
            if (runningResearchVO != null && researchVO == runningResearchVO.Research)
            {
                component.SetProgress(runningResearchVO);
            }
            else
            {
                component.DisableProgress();
            }

            component.SetDescription(researchVO.GetActiveLevel().ResearchID);
            item.SetActive(true);
            item.transform.SetParent(gameObject.transform, false);
            items.Add(component);
            // This runs after the item was activated above. The clone comes from an inactive
            // template, so its connector Awake, which hides every connector, only runs on
            // SetActive and would otherwise undo this setup.
            techTreeConnectorComponent.Setup(researchVO);

        }

        public void UpdateItem(ResearchVO updatedResearchVO, RunningResearchVO runningResearchVO)
        {
            for (int i = 0; i < items.Count; i++)
            {
                TechUpgradeItemComponent itemComp = items[i];
                // Matches by the research object the item was given, so every item showing the
                // same research is updated.
                if (itemComp.ResearchVO == updatedResearchVO)
                {
                    itemComp.UpdateView(runningResearchVO);
                }

            }

        }
    }
}
