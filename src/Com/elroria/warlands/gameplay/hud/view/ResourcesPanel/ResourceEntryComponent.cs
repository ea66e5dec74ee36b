using com.elroria.warlands.gameplay.location.enums;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.hud.view.ResourcesPanel
{
    /// <summary>
    /// One resource of a resources list: its icon, the amount held and how full its storage is
    /// (0 to 1, shown as a fill bar).
    /// </summary>
    public class ResourceEntryComponent : MonoBehaviour
    {
        [SerializeField] private Image iconImage;
        [SerializeField] private Text amountText;
        [SerializeField] private Image fillImage;

        public ResourceType ResourceType { get; private set; }

        public int ResourceAmount { get; set; }

        public float ResourcePercent { get; set; }

        public Sprite Icon
        {
            set { iconImage.sprite = value; }
        }

        public void Setup(ResourceType resourceType)
        {
            ResourceType = resourceType;
        }

        public void SetValues(int amount, float percent)
        {
            ResourceAmount = amount;
            ResourcePercent = percent;
            amountText.text = Localize.Number(amount, 0, LocalizeRoundOption.Round);
            fillImage.fillAmount = Mathf.Clamp01(percent);
        }
    }
}
