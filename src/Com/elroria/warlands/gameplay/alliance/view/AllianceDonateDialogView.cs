/*
 * Builds and holds the donation dialog's list. It holds a header naming the source kingdom,
 * followed by one row per visible resource cloned from a hidden template. Two UI button hooks
 * raise SelectKingdomEvent and DonateButtonClickedEvent. ChangeResourceAmountEvent is raised by
 * the rows themselves. Amounts are reset by walking itemList and acting only on elements that
 * carry ResourceAmountChooseListItemComponent, which skips the header.
 */
using com.elroria.warlands.gameplay.alliance.view.donate;
using com.elroria.warlands.gameplay.alliance.view.vo;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.components;
using com.elroria.warlands.gameplay.kingdoms.components.shared;
using com.elroria.warlands.gameplay.kingdoms.config;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.extensionMethods;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view
{
    public class AllianceDonateDialogView : ADialogScreenView
    {
        #region fields

        [SerializeField] public ScrollRect scrollRect;

        [SerializeField] public GameObject header;

        [SerializeField] public ResourceAmountChooseListItemComponent itemTemplate;

        [SerializeField] private UIItemList itemList;

        [SerializeField] private KingdomsConfiguration kingdomConfiguration;

        private IList<ResourceAmountChooseListItemComponent> itemComponents;

        #endregion

        #region events

        public event GenericEvent SelectKingdomEvent;

        public event GenericEvent DonateButtonClickedEvent;

        public event GenericEvent<int, int> ChangeResourceAmountEvent;

        #endregion

        #region overrides

        protected override void DialogAwake()
        {
            // The template stays hidden so it never shows as a row; each clone is activated on its
            // own.
            itemTemplate.gameObject.SetActive(false);
        }

        #endregion

        #region public methods

        public void CreateItemGameObjects(Dictionary<int, ResourceAmountChooseItemVO> resources, KingdomType kingdomType)
        {
            // Every call starts from an empty list, so rows and header from an earlier kingdom are
            // removed.
            itemList.gameObject.DestroyAllChildren();

            var headerGO = Instantiate(header);
            itemList.AddElement(headerGO.transform.rectTransform());
            headerGO.SetActive(true);

            var resourceSendHeaderComponent = headerGO.GetComponent<ResourceSendHeaderComponent>();

            // The kingdom type is turned into an index into the configured kingdoms to find the
            // title text shown in the header.
            var configurationVO =
                kingdomConfiguration.Kingdoms[KingdomTypeIndexConverter.ToKingdomConfigurationIndex(kingdomType)];

            KingdomInfoComponent sourceKingdomInfo = resourceSendHeaderComponent.SourceKingdomInfoComponent;
            sourceKingdomInfo.Init(kingdomType, configurationVO.KingdomTitleTextId);

            foreach (var res in resources)
            {
                // Resources with ShowResource false get no row; rows follow the dictionary's
                // enumeration order.
                if (!res.Value.ShowResource)
                    continue;

                var entry = Instantiate(itemTemplate.gameObject);
                entry.SetActive(true);

                var resourceItem = entry.GetComponent<ResourceAmountChooseListItemComponent>();
                var resource = res.Value;
                resourceItem.Resource = resource;
                // This combines the view event's delegate as it is at this moment. Handlers added
                // to the view later never reach this row. If nothing is subscribed yet, null is
                // combined, which adds nothing.
                resourceItem.ChangeResourceAmountEvent += ChangeResourceAmountEvent;
                itemList.AddElement(resourceItem.transform.rectTransform());
            }
        }

        public void ResetDonatedAmountsToZero()
        {
            ExecuteActionForEachListItem(ListItemAction.Reset);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Elements are fetched by index up to NumOfElements.
        /// </summary>
        private void ExecuteActionForEachListItem(ListItemAction action)
        {
            for (int i = 0; i < itemList.NumOfElements(); i++)
            {
                var element = itemList.GetElementAt(i);

                var resourceAmountChooseListItemComponent =
                    element.gameObject.GetComponent<ResourceAmountChooseListItemComponent>();

                // The header has no ResourceAmountChooseListItemComponent and is skipped here.
                if (resourceAmountChooseListItemComponent == null)
                    continue;

                // Reset is the only action ListItemAction defines.
                if (action == ListItemAction.Reset)
                {
                    resourceAmountChooseListItemComponent.Reset();
                }
            }
        }

        #endregion

        public void UI_OnSelectKingdom()
        {
            SelectKingdomEvent.Fire();
        }

        public void UI_DonateButtonClicked()
        {
            DonateButtonClickedEvent.Fire();
        }

        internal enum ListItemAction
        {
            Reset
        }
    }
}
