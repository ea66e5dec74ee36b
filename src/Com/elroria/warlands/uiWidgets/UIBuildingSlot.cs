/*
 * Renders a building slot card. It shows one state object at a time, the title, level and title
 * image, per-resource cost texts, a duration or an "Instant" label, and an upgrade-needed message.
 * ExecuteInEditMode makes OnEnable run in the editor as well, so the resource map is filled and
 * sample content appears while the prefab is edited. Every member uses its serialized references
 * directly, so all of them must be assigned.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.uiWidgets.enums;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 618

namespace com.elroria.warlands.uiWidgets
{
    [ExecuteInEditMode]
    public class UIBuildingSlot : MonoBehaviour
    {
        /// <summary>
        /// A state's position in this list equals the numeric value of UIBuildingSlotState that
        /// shows it.
        /// </summary>
        [SerializeField] private List<GameObject> states;

        [SerializeField] private Text durationText;
        [SerializeField] private Text titleText;
        [SerializeField] private Text levelText;
        [SerializeField] private Text resHardCurrencyText;
        [SerializeField] private Text resSoftCurrencyText;
        [SerializeField] private Text resWoodText;
        [SerializeField] private Text resStoneText;
        [SerializeField] private Text instantText;
        [SerializeField] private Image titleImage;
        [SerializeField] private Text upgradeNeededText;

        public string Title
        {
            get { return titleText.text; }
            set { titleText.text = value; }
        }

        /// <summary>
        /// Only the four resource types assigned in OnEnable have an entry, so SetResourceAmount
        /// and EnableResourceText work only for those types and only after OnEnable.
        /// </summary>
        private readonly Dictionary<ResourceType, Text> resourceTextMap
            = new EnumDictionary<ResourceType, Text>();


        /// <summary>
        /// For example, a state with value 1 activates states[1] and deactivates every other entry.
        /// A value outside the list leaves all of them inactive.
        /// </summary>
        public void ShowState(UIBuildingSlotState state)
        {
            var count = states.Count;
            for (var i = 0; i < count; i++)
            {
                var resState = states[i];
                resState.SetActive(i == (int)state);
            }
        }

        public void OnInfoButtonClicked()
        {
            Debug.Log("Info Button Clicked!");
        }

        /// <summary>
        /// A cost is shown in red when maximumReached is set and in black otherwise.
        /// </summary>
        public void SetResourceAmount(ResourceType type, int amount, bool maximumReached = false)
        {
            var targetText = resourceTextMap[type];
            targetText.text = FormatAmount(amount);
            targetText.color = maximumReached ? Color.red : Color.black;
        }

        /// <summary>
        /// Toggles the text's parent object, so whatever shares that parent is hidden or shown with
        /// it.
        /// </summary>
        public void EnableResourceText(ResourceType type, bool enabled)
        {
            var targetText = resourceTextMap[type];
            targetText.transform.parent.gameObject.SetActive(enabled);
        }

        /// <summary>
        /// A duration of zero means instant: the duration's parent is hidden and the Instant label
        /// is shown. Any other value, such as 220, is shown visibly and passed to Localize.Duration
        /// in its short form.
        /// </summary>
        public void SetDuration(int duration)
        {
            var isInstant = (duration == 0);
            durationText.transform.parent.gameObject.SetActive(!isInstant);
            instantText.gameObject.SetActive(isInstant);
            if (!isInstant)
            {
                durationText.text = Localize.Duration(duration, LocalizeDurationOptions.Short);
            }
        }

        public Sprite TitleImage
        {
            get
            {
                return this.titleImage.sprite;
            }
            set
            {
                this.titleImage.sprite = value;
            }
        }

        public bool EnableTitleImage
        {
            get
            {
                return this.titleImage.gameObject.activeSelf;
            }
            set
            {
                titleImage.gameObject.SetActive(value);
            }
        }

        public void SetUpgradeNeededLevel(int level)
        {
            // The level is passed under the same key as the {level} placeholder in the text, so
            // Localize.Text can put it in.
            var hashtable = new Hashtable { { "{level}",  level} };
            upgradeNeededText.text = Localize.Text("Upgrade to level {level} needed", hashtable);
        }

        public int Level
        {
            set { levelText.text = value.ToString(); }
        }

        /// <summary>
        /// Plain int ToString has no digit grouping, so 10000000 is shown as "10000000".
        /// </summary>
        private string FormatAmount(int amount)
        {
            return amount.ToString();
        }


        /// <summary>
        /// Fills the card with fixed sample values, with Wood and Stone marked as at maximum so
        /// they show in red.
        /// </summary>
        private void FillWithDummyContent()
        {
            ShowState(UIBuildingSlotState.StateOne);
            Title = "WoodcuttersHut";
            SetResourceAmount(ResourceType.Premium, 10000000, false);
            SetResourceAmount(ResourceType.SoftCurrency, 20000000, false);
            SetResourceAmount(ResourceType.Wood, 30000000, true);
            SetResourceAmount(ResourceType.Stone, 40000000, true);
            Level = Random.Range(1, 7);
            SetUpgradeNeededLevel(Random.Range(1, 7));
            SetDuration(220);
        }

        #region INTERNALS

        /// <summary>
        /// The map has to be filled before FillWithDummyContent, because SetResourceAmount looks up
        /// its text there. Setting keys through the indexer replaces existing entries, so running
        /// this again on a later enable adds no duplicates.
        /// </summary>
        private void OnEnable()
        {
            resourceTextMap[ResourceType.Premium] = resHardCurrencyText;
            resourceTextMap[ResourceType.SoftCurrency] = resSoftCurrencyText;
            resourceTextMap[ResourceType.Wood] = resWoodText;
            resourceTextMap[ResourceType.Stone] = resStoneText;
            instantText.text = Localize.Text("Instant");

            FillWithDummyContent();
        }

        #endregion
    }
}
