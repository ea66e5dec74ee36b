/*
 * Lays out the research tech tree as a scrolling list of rows, one row per tree column.
 * InitTechTree groups research entries by their X position, and InitTechTreeBasicComponents builds
 * rows for columns 0, 1, 2 and so on. AddEmptySlotsToResearchList turns each column into a fixed
 * slot pattern before a cloned row fills it. Click handlers raise the public events with the
 * clicked item's research, and UpdateItem passes a research change to every row.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using com.elroria.warlands.uiWidgets;
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.research;
using UnityEngine.UI;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    using balancing.vos.itemsXml.research;

    public class TechTreeComponent : MonoBehaviour
    {
        [SerializeField]
        private TechRowComponent techRowComponentTemplate;

        [SerializeField]
        UIItemList list;

        [SerializeField]
        private GameObject tabList;
        [SerializeField]
        private GameObject dialogNavigator;
        [SerializeField]
        private GameObject itemNavigator;

        [SerializeField]
        public GameObject ScrollRectList;

        /// <summary>
        /// Rows in creation order, kept so UpdateItem can reach every item.
        /// </summary>
        private List<TechRowComponent> rows = new List<TechRowComponent>();

        public event GenericEvent<ResearchVO> UpgradeItemClickedEvent;
        public event GenericEvent<ResearchVO> UpgradeItemInfoClickedEvent;
        public event GenericEvent<ResearchVO> UpgradeItemInfoButtonClickedEvent;


        protected void Awake()
        {
            // Rows are cloned from this template, so it stays hidden and only the clones are
            // shown.
            techRowComponentTemplate.gameObject.SetActive(false);

            tabList.SetActive(false);
            dialogNavigator.SetActive(false);
            itemNavigator.SetActive(false);
        }

        public void InitTechTree(List<ResearchVO> researchTreeVos, RunningResearchVO runningResearchVO)
        {
            //Store byX
            Dictionary<int, List<ResearchVO>> byXDictionary = new Dictionary<int, List<ResearchVO>>();

            for (int i = 0; i < researchTreeVos.Count; i++)
            {
                ResearchVO researchVO = researchTreeVos[i];

                ResearchXmlNodeVo researchXmlVO = researchVO.ResearchXmlVO;

                // Example: entries at X 0, 0 and 1 give key 0 with two entries and key 1 with one,
                // each list in input order.
                if (!byXDictionary.ContainsKey(researchXmlVO.PositionX))
                {
                    byXDictionary[researchXmlVO.PositionX] = new List<ResearchVO>();
                }

                List<ResearchVO> researchVOs = byXDictionary[researchXmlVO.PositionX];
                researchVOs.Add(researchVO);
            }

            InitTechTreeBasicComponents(byXDictionary, runningResearchVO);
        }

        private void InitTechTreeBasicComponents(Dictionary<int, List<ResearchVO>> dict, RunningResearchVO runningResearchVO)
        {
            int i = 0;
            // Columns are read from 0 upward and reading stops at the first missing X. With keys
            // 0, 1 and 3, only columns 0 and 1 become rows, and without a key 0 no row is built.
            while (dict.ContainsKey(i))
            {
                List<ResearchVO> researchVOs = dict[i];
                i++;

                List<ResearchVO> researchVOsWithEmptys = AddEmptySlotsToResearchList(researchVOs);

                AddTechRowComponent(researchVOsWithEmptys,runningResearchVO);
            }
        }

        /// <summary>
        /// Maps a column to its slot layout: PositionY must lie in 0 to 4 to fit the array, and a
        /// later entry with the same Y replaces an earlier one. A column using Y 1 or 3 becomes
        /// slots 1 and 3, otherwise slots 0, 2 and 4; empty slots stay null and become placeholders
        /// in the row. Example: Y values {1} give [entry, null], and {0, 4} give [entry, null,
        /// entry]. Entries at 0, 2 or 4 are not shown when the column also uses 1 or 3.
        /// </summary>
        private List<ResearchVO> AddEmptySlotsToResearchList(List<ResearchVO> researchVos)
        {
            ResearchVO[] researchVoArray = new ResearchVO[5];
            List<ResearchVO> researchVosWithEmpty = new List<ResearchVO>();

            bool hasHighSlot = false;
            for (int j = 0; j < researchVos.Count; j++)
            {
                //Store byY
                ResearchVO researchVO = researchVos[j];

                int positionY = researchVO.ResearchXmlVO.PositionY;
                researchVoArray[positionY] = researchVO;
                if (positionY == 1 || positionY == 3)
                {
                    hasHighSlot = true;
                }
            }

            if (hasHighSlot)
            {
                researchVosWithEmpty.Push(researchVoArray[1]);
                researchVosWithEmpty.Push(researchVoArray[3]);
            }
            else
            {
                researchVosWithEmpty.Push(researchVoArray[0]);
                researchVosWithEmpty.Push(researchVoArray[2]);
                researchVosWithEmpty.Push(researchVoArray[4]);
            }

            return researchVosWithEmpty;
        }

        private void AddTechRowComponent(List<ResearchVO> researchVos, RunningResearchVO runningResearchVO)
        {
            // The clone is activated before AddItems so the row's Awake has already hidden its
            // item template by the time items are cloned from it.
            GameObject item = GameObject.Instantiate(techRowComponentTemplate.gameObject);
            item.SetActive(true);
            TechRowComponent c = item.GetComponent<TechRowComponent>();
            rows.Add(c);
            c.AddItems(researchVos, runningResearchVO);

            // Placement is left to the UIItemList; the row is never parented here.
            list.AddElement(c.rectTransform());
        }

        public void UI_OnClick(TechUpgradeItemComponent component)
        {
            // Raised with the research of the clicked item; the three UI_ handlers differ only in
            // which event they raise.
            UpgradeItemClickedEvent.Fire(component.ResearchVO);
        }

        public void UI_OnInfoClick(TechUpgradeItemComponent component)
        {
            UpgradeItemInfoClickedEvent.Fire(component.ResearchVO);
        }

        public void UI_OnResearchInfoButtonClicked(TechUpgradeItemComponent component)
        {
            UpgradeItemInfoButtonClickedEvent.Fire(component.ResearchVO);
        }

        public void UpdateItem(ResearchVO researchVO, RunningResearchVO runningReserachvo)
        {
            // Every row is asked, and each one updates only the items showing this research.
            for (int i = 0; i < rows.Count; i++)
            {
                TechRowComponent techRowComponent = rows[i];
                techRowComponent.UpdateItem(researchVO, runningReserachvo);
            }
        }
    }
}
