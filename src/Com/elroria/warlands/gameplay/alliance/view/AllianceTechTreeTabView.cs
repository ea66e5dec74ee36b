/*
 * Loads the research tree prefab by name through AssetProvider, instantiates it under this tab and
 * signals readiness with TechTreeLoaded. Setup and UpdateItem hand data to the loaded
 * TechTreeComponent, so both need the load to have finished.
 */
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.alliance.view.components;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceTechTreeTabView : AAllianceTabView
    {
        public event GenericEvent TechTreeLoaded;

        public TechTreeComponent TechTreeComponent { get; private set; }

        public void LoadTechTree()
        {
            // The tab loads its tree at each showing; the tree of an earlier showing (whose items
            // the mediator no longer follows) goes.
            if (TechTreeComponent != null)
            {
                Object.Destroy(TechTreeComponent.gameObject);
            }
            AssetProvider.Instance.GetAsset<GameObject>("TechTreeDialog", OnTechTreeDialogLoaded);
        }
        
        private void OnTechTreeDialogLoaded(GameObject asset)
        {
            // The instance's TechTreeComponent becomes the tree that Setup and UpdateItem work on.
            TechTreeComponent =
                Object.Instantiate(asset).GetComponent<TechTreeComponent>();

            // With worldPositionStays false, the tree keeps its prefab layout relative to this
            // tab.
            TechTreeComponent.gameObject.transform.SetParent(transform, false);

            TechTreeLoaded.Fire();
        }

        public void Setup(System.Collections.Generic.List<ResearchVO> techTreeVos, RunningResearchVO runningResearchVO)
        {
            TechTreeComponent.InitTechTree(techTreeVos, runningResearchVO);
        }

        public void UpdateItem(ResearchVO researchVO, RunningResearchVO runningResearchVO)
        {
            TechTreeComponent.UpdateItem(researchVO, runningResearchVO);
            // Only direct children are redrawn; deeper descendants are not.
            researchVO.Children.ForEach(x => TechTreeComponent.UpdateItem(x, runningResearchVO));

        }
    }
}
