using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.extensionMethods;
using UnityEngine;

namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    /// <summary>
    /// The resource trader ("ResourceTrader"): one offer button per trader package, each named
    /// after its package id and reporting it when clicked, and the castle refill button with the
    /// refill's cost, greyed out while the storages are full.
    /// </summary>
    public class ResourceTraderView : ADialogScreenView
    {
        [SerializeField] private Transform offerList;
        [SerializeField] private ResourceOfferItemComponent offerItemTemplate;
        [SerializeField] private RefillItemComponent refillItem;

        public event GenericEvent<int> OfferClicked;
        public event GenericEvent RefillClicked;

        protected override void DialogAwake()
        {
            offerItemTemplate.gameObject.SetActive(false);
            refillItem.onClick.AddListener(UI_OnRefillClicked);
        }

        public void ClearOffers()
        {
            offerList.DestroyAllChildren();
        }

        public void AddOffer(int packageId, string title, string cost, string amount, Sprite reward)
        {
            ResourceOfferItemComponent item = Instantiate(offerItemTemplate);
            item.name = packageId.ToString();
            item.ID = packageId;
            item.TitleText.SetLocalizedText(title);
            item.CostText.text = cost;
            item.AmountText.text = amount;
            item.RewardImage.sprite = reward;
            item.ItemClickedEventHandler = id => OfferClicked.Fire(id);
            item.onClick.AddListener(item.UI_OnClick);
            item.transform.SetParent(offerList, false);
            item.gameObject.SetActive(true);
        }

        public void SetRefill(string cost, bool greyedOut)
        {
            refillItem.CostText.text = cost;
            refillItem.GreyedOut = greyedOut;
        }

        public void UI_OnRefillClicked()
        {
            RefillClicked.Fire();
        }
    }
}
