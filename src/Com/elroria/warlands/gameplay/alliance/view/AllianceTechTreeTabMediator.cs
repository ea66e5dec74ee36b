/*
 * Drives the alliance research tab. Each time the tab opens, it subscribes to the view's
 * load-finished event and to research updates, then asks the view to load the tree asset. Once
 * loaded, it hooks the tree's item click events and fills the tree with the
 * "allianceResearchGlobal" graph and the running alliance research. It then restores a scroll
 * offset kept in a static field. Item and info-button clicks open foreground dialogs. A research
 * update recomputes locks and redraws the item and its children. Closing unhooks everything and
 * saves the scroll offset.
 */
using Assets.Source.com.elroria.warlands.gameplay.research;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceTechTreeTabMediator : AAllianceTabMediator<AllianceTechTreeTabView>
    {
        [Inject]
        public ResearchModel ResearchModel { get; set; }

        [Inject]
        public helper.ResearchItemLockUpdater ResearchItemLockUpdater { get; set; }

        /// <summary>
        /// Being static, the offset is shared by every instance and outlives a closed tab; it is
        /// zero until the first save.
        /// </summary>
        private static Vector2 lastScrollPosition;

        [Inject]
        public ResearchUpdatedSignal ResearchUpdatedSignal { get; set; }

        protected override void OnOpenHook()
        {
            // Subscribed before LoadTechTree so the load-finished event has a listener whenever
            // the asset arrives.
            View.TechTreeLoaded += OnTechTreeLoaded;

            ResearchUpdatedSignal.AddListener(HandleResearchUpdatedSignal);


            View.LoadTechTree();
        }

        private void HandleResearchUpdatedSignal(ResearchVO researchVO)
        {
            // The changed research and then its direct children get their lock states recomputed
            // before the view redraws those same items.
            ResearchItemLockUpdater.SetupLockStateResearch(researchVO);
            ResearchItemLockUpdater.UpdateItemLocks(researchVO.Children);

            View.UpdateItem(researchVO, ResearchModel.GetRunningResearch(ResearchType.alliance));
        }

        protected override void InitTabHook(AllianceVO allianceVO)
        {
        }

        private void OnUpgradeItemClickedEvent(ResearchVO researchVO)
        {
            // The offset is saved before the dialog opens, so it can be restored when the tree
            // loads again.
            RectTransform revectTransform = (RectTransform) View.TechTreeComponent.ScrollRectList.transform;
            lastScrollPosition = revectTransform.anchoredPosition;

            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ResearchUnlockedDialog", "Default"),
                                                       researchVO), DialogPriority.ForceForeground);
        }

        private void OnUpgradeItemInfoClickedEvent(ResearchVO techTreeVO)
        {
            // The info click only logs the id of the active level.
            Debug.Log("info click:" + techTreeVO.GetActiveLevel().Id);
        }

        protected override void OnCloseHook()
        {
            View.TechTreeLoaded -= OnTechTreeLoaded;
            ResearchUpdatedSignal.RemoveListener(HandleResearchUpdatedSignal);

            // When no tree was loaded, there are no item handlers to remove, and the saved offset
            // keeps its earlier value.
            if (View.TechTreeComponent == null)
            {
                return;
            }

            View.TechTreeComponent.UpgradeItemInfoClickedEvent -= OnUpgradeItemInfoClickedEvent;
            View.TechTreeComponent.UpgradeItemClickedEvent -= OnUpgradeItemClickedEvent;
            View.TechTreeComponent.UpgradeItemInfoButtonClickedEvent -= OnUpgradeItemInfoButtonClickedEvent;

            RectTransform revectTransform = (RectTransform) View.TechTreeComponent.ScrollRectList.gameObject.transform;
            lastScrollPosition = revectTransform.anchoredPosition;
        }

        private void OnTechTreeLoaded()
        {
            View.TechTreeComponent.UpgradeItemInfoClickedEvent += OnUpgradeItemInfoClickedEvent;
            View.TechTreeComponent.UpgradeItemClickedEvent += OnUpgradeItemClickedEvent;
            View.TechTreeComponent.UpgradeItemInfoButtonClickedEvent += OnUpgradeItemInfoButtonClickedEvent;

            InitResearchTree();

            RectTransform revectTransform = (RectTransform) View.TechTreeComponent.ScrollRectList.gameObject.transform;
            // The offset is restored only after the tree has been filled by InitResearchTree.
            revectTransform.anchoredPosition = lastScrollPosition;
        }

        private void OnUpgradeItemInfoButtonClickedEvent(ResearchVO research)
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ResearchInfoDialog", "Default"), research),
                                      DialogPriority.ForceForeground);
        }

        private void InitResearchTree()
        {
            List<ResearchVO> techTreeVos = ResearchModel.GetListForGraph("allianceResearchGlobal");
            RunningResearchVO runningResearchVO = ResearchModel.GetRunningResearch(ResearchType.alliance);

            // Locks are computed before Setup so the tree is first drawn with current lock states.
            ResearchItemLockUpdater.UpdateItemLocks(techTreeVos);

            View.Setup(techTreeVos, runningResearchVO);
        }
    }
}
