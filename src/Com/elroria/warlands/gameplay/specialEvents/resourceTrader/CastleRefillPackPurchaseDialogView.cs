/*
 * Dialog view that exposes the cost text, a buy event and a container of resource rows built from
 * a template.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.extensionMethods;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    public class CastleRefillPackPurchaseDialogView : ADialogScreenView
    {
        #region Private fields

        [SerializeField] private Text costText;
        [SerializeField] private Transform resourceParent;
        [SerializeField] private ResourceComponent resourceComponentTemplate;

        #endregion

        #region Public properties

        public Text CostText { get { return this.costText; } }

        #endregion

        #region Public methods
        public event GenericEvent BuyButtonClicked;

        public void AddResourceComponent(string amount, Sprite resourceSprite)
        {
            // Copies the template and leaves the template itself untouched; SetParent with false
            // keeps the copy's local layout, and SetActive shows the copy even if the template is
            // inactive.
            var resourceComponent = GameObject.Instantiate(this.resourceComponentTemplate);

            if (resourceComponent != null)
            {
                resourceComponent.AmountText.text = amount;
                resourceComponent.ResourceImage.sprite = resourceSprite;

                resourceComponent.transform.SetParent(this.resourceParent, false);
                resourceComponent.gameObject.SetActive(true);
            }
        }

        public void UI_OnBuyClicked()
        {
            // Public so that a UI button can call it; raises BuyButtonClicked for the mediator.
            this.BuyButtonClicked.Fire();
        }

        public void ClearResourceComponents()
        {
            // Removes every row under resourceParent before the mediator adds fresh ones.
            this.resourceParent.DestroyAllChildren();
        }
        #endregion
    }
}
