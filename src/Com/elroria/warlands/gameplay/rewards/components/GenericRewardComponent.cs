/*
 * Shows one reward in an info callout with either a big portrait icon or a small item icon on its
 * background, plus an optional amount text. The BigIcon and SmallIcon setters each show their own
 * image and hide the other one. BigIcon falls back to SmallIcon when no big image is assigned, so
 * portrait callers still get an icon.
 */
namespace com.elroria.warlands.gameplay.rewards.components
{
    using UnityEngine;
    using UnityEngine.UI;

    using com.elroria.warlands.gameplay.callOuts.xmlInfo.components;
    using uiWidgets;

    public class GenericRewardComponent: XmlInfoCallOutComponent
    {
        [SerializeField]
        private GameObject iconItemBackground;

        [SerializeField]
        [Tooltip("used for unit portraits")]
        private Image bigIconImage;

        [SerializeField]
        [Tooltip("used for items/resources etc.")]
        private Image smallIconImage;

        [SerializeField]
        [Tooltip("used to display the amount text")]
        private Text amountText;

        [SerializeField]
        public Text NameText;

        public Sprite BigIcon
        {
            set
            {
                if (this.bigIconImage != null)
                {
                    this.bigIconImage.sprite = value;
                    this.bigIconImage.gameObject.SetActive(true);
                    this.smallIconImage.gameObject.SetActive(false);

                    if (this.iconItemBackground != null)
                    {
                        this.iconItemBackground.SetActive(false);
                    }
                }
                else
                {
                    // Without a big image slot, the sprite is shown as a small icon instead.
                    this.SmallIcon = value;
                }
            }
        }
        public Sprite SmallIcon
        {
            set
            {
                // The big image and background are optional here and are only touched when
                // assigned.
                if(bigIconImage != null)
                {
                    bigIconImage.gameObject.SetActive(false);
                }

                if (smallIconImage != null)
                {
                    smallIconImage.sprite = value;
                    smallIconImage.gameObject.SetActive(true);
                    if (iconItemBackground != null)
                    {
                        iconItemBackground.SetActive(true);
                    }
                }
            }
        }

        public string Amount
        {
            set
            {
                // Setting a value also makes the text visible; without an amount text the value is
                // dropped.
                if(amountText != null)
                {
                    amountText.gameObject.SetActive(true);
                    amountText.text = value;
                }
            }
        }
    }
}
