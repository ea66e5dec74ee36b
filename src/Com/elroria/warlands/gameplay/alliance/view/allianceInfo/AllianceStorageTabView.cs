/*
 * Fills the alliance storage tab with two parts. The header shows one entry per resource with its
 * stock and fill ratio against capacity. The members' donation table is sorted by total resource
 * donation, highest first. Header entries are built on the first call, when the stats list has no
 * active child; later calls only refresh their values in place. The donation table is destroyed
 * and rebuilt on every call. The donate button raises DonateEvent. EnableDonateButton switches
 * between a usable button and a callout that shows a minimum level.
 */
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.hud.view.ResourcesPanel;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.extensionMethods;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using Object = UnityEngine.Object;

namespace com.elroria.warlands.gameplay.alliance.view.allianceInfo
{
    public class AllianceStorageTabView : AAllianceTabView
    {
        public event GenericEvent DonateEvent;

        [SerializeField] private UIItemList verticalList;
        [SerializeField] private GameObject rescourcesStatsList;
        [SerializeField] private GameObject rescourcesStatsListTemplate;

        [SerializeField] private UIItemList donationItemList;
        [SerializeField] private GameObject donationItemTemplate;

        [SerializeField] private AllianceConfiguration allianceConfiguration;

        [SerializeField] private Button donationButton;
        [SerializeField] private com.elroria.warlands.callOuts.TextIdCallOutComponent donationButtonCallout;

        public void CreateResourcesItemsInHeader(
            ResourcesVO resourceStock,
            ResourcesVO resourceCapacity)
        {
            // Any active child means the header was built before, so values are refreshed instead
            // of adding duplicate entries.
            if (rescourcesStatsList.GetActiveChildCount() > 0)
            {
                UpdateResourcesItemsInHeader(resourceStock, resourceCapacity);
            }
            else
            {
                foreach (var resource in resourceStock.Resources)
                {
                    // Soft currency and food get no header entry, and the refresh path never adds
                    // them because it walks existing entries only.
                    if (resource.Key == ResourceType.SoftCurrency ||
                        resource.Key == ResourceType.Food)
                        continue;

                    var entry = (GameObject) Object.Instantiate(rescourcesStatsListTemplate.gameObject);
                    entry.SetActive(true);
                    var resourceEntry = entry.GetComponent<ResourceEntryComponent>();
                    var amount = resourceStock.GetResourceByType(resource.Key);
                    var capacity = resourceCapacity.GetResourceByType(resource.Key);
                    // The sprite is looked up by the resource type's integer value.
                    resourceEntry.Icon = Singleton<SpriteProvider>.Instance
                        .GetSprite((int) resource.Key);
                    // The fill ratio stays 0 unless the stock is positive; for example, 250 of a
                    // 1000 capacity gives 0.25.
                    var percent = 0f;
                    if (amount > 0) percent = (float) amount/(float) capacity;
                    resourceEntry.Setup(resource.Key);
                    resourceEntry.SetValues(amount, percent);
                    entry.transform.SetParent(rescourcesStatsList.transform, false);
                }
            }
        }

        private void UpdateResourcesItemsInHeader(ResourcesVO resourceStock, ResourcesVO resourceCapacity)
        {
            // Each child is expected to carry a ResourceEntryComponent whose ResourceType was set
            // by Setup when it was built.
            foreach (var child in rescourcesStatsList.GetChildren())
            {
                var resourceEntry = child.gameObject.GetComponent<ResourceEntryComponent>();
                var amount = resourceStock.GetResourceByType(resourceEntry.ResourceType);
                var capacity = resourceCapacity.GetResourceByType(resourceEntry.ResourceType);
                resourceEntry.ResourceAmount = amount;
                var percent = 0f;
                if (amount > 0) percent = (float) amount/(float) capacity;
                resourceEntry.SetValues(amount, percent);
                // The values go to the entry both through SetValues and through its properties.
                resourceEntry.ResourcePercent = percent;
            }
        }

        public void CreateDonationsList(AllianceVO allianceVO)
        {
            donationItemList.gameObject.DestroyAllChildren();
            // Sort reorders AllianceVO.Members in place, so the caller's list order changes.
            // List.Sort is not stable, so members with equal totals may come out in any order.
            allianceVO.Members.Sort(SortByTotalResourceDonation);

            foreach (var member in allianceVO.Members)
            {
                CreateDonateItem(member);
            }

            // The donation list is laid out first, then verticalList.
            donationItemList.RepositionNow();
            verticalList.RepositionNow();
        }

        /// <summary>
        /// Returning -1 for the larger total puts it first; for example, totals 500 and 200 give
        /// -1, so 500 is listed before 200.
        /// </summary>
        private int SortByTotalResourceDonation(AllianceMemberVO x, AllianceMemberVO y)
        {
            if (x.TotalResourceDonation > y.TotalResourceDonation) return -1;
            if (x.TotalResourceDonation < y.TotalResourceDonation) return 1;
            return 0;
        }

        private void CreateDonateItem(AllianceMemberVO member)
        {
            var entry = Object.Instantiate(donationItemTemplate.gameObject).GetComponent<AllianceDonationItemComponent>();
            entry.MemberRoleIcon.sprite = allianceConfiguration.GetIconForRank(member.Rank);
            entry.MemberNameValueText.text = member.Name;
            // Each donation figure is localized and rounded to zero decimal places.
            entry.WeeklyPremiumDonationValueText.text =
                Localize.Number(member.WeeklyGemsDonation, 0, LocalizeRoundOption.Round);
            entry.WeeklyResourcesDonationValueText.text =
                Localize.Number(member.WeeklyResourceDonation, 0, LocalizeRoundOption.Round);
            entry.TotalResourcesDonationValueText.text =
                Localize.Number(member.TotalResourceDonation, 0, LocalizeRoundOption.Round);
            entry.TotalPremiumDonationValueText.text =
                Localize.Number(member.TotalGemsDonation, 0, LocalizeRoundOption.Round);
            // Each row object is named after its member.
            entry.transform.name = member.Name;
            entry.gameObject.SetActive(true);
            donationItemList.AddElement(entry.transform.rectTransform());
        }

        public void UI_OnDonate()
        {
            DonateEvent.Fire();
        }

        /// <summary>
        /// The callout is interactable exactly when the button is not. When disabled, the callout
        /// gets miniumLevel under the "{LEVEL}" key, for example 5 for a minimum level of 5.
        /// </summary>
        public void EnableDonateButton(bool yes, int miniumLevel)
        {
            if (yes)
            {
                donationButton.interactable = true;
                donationButtonCallout.Interactable = false;
            }
            else
            {
                donationButton.interactable = false;	
                donationButtonCallout.Interactable = true;	
                donationButtonCallout.Hashtable = new System.Collections.Hashtable { { "{LEVEL}", miniumLevel } };	
            }
        }
    }
}
