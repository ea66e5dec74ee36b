using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.extensionMethods;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    /// <summary>
    /// Help tab of the own alliance: one row per help request (the member, the building, the
    /// helpers so far); a row of another member's request that the own player may still help has
    /// a help button.
    /// </summary>
    public class AllianceHelpTabView : AAllianceTabView
    {
        public event GenericEvent<int> HelpClickedEvent;

        [SerializeField] private UIItemList helpList;
        [SerializeField] private AllianceHelpItemComponent helpItemTemplate;

        public void SetHelps(List<AllianceHelpVO> helps)
        {
            helpList.gameObject.DestroyAllChildren();
            foreach (AllianceHelpVO help in helps)
            {
                var item = Instantiate(helpItemTemplate.gameObject).GetComponent<AllianceHelpItemComponent>();
                item.Setup(help);
                item.HelpClicked += OnHelpClicked;
                item.gameObject.SetActive(true);
                helpList.AddElement(item.transform.rectTransform());
            }
            helpList.RepositionNow();
        }

        private void OnHelpClicked(int helpId)
        {
            HelpClickedEvent.Fire(helpId);
        }
    }
}
