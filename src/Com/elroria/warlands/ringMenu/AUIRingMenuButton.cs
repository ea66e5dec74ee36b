/*
 * Provides a ring-menu button that fires Clicked with its configured button type. It can be greyed
 * out, which toggles the button, all child UIImages and the callout together, and it can change
 * the callout's text index.
 */
using com.elroria.warlands.callOuts;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using UnityEngine;
using UnityEngine.UI;


namespace com.elroria.warlands.ringMenu
{
    [RequireComponent(typeof(Button))]
    public abstract class AUIRingMenuButton<TButtontype> : MonoBehaviour
    {
        [SerializeField]
        protected TButtontype buttonType;
        protected Button button;
        public TextIdCallOutComponent callOutComponent;
        public UILocalizeText buttonText;
        protected UIImage[] images;

        public event GenericEvent<TButtontype> Clicked;
        public TButtontype ButtonType { get { return buttonType; } }

        /// <summary>
        /// Wires the click listener and caches the child images that GreyOut toggles.
        /// GetComponentsInChildren also includes this object's own components.
        /// </summary>
        protected virtual void Awake()
        {
            callOutComponent = GetComponent<TextIdCallOutComponent>();
            buttonText = GetComponentInChildren<UILocalizeText>();

            button = GetComponent<Button>();
            button.onClick.AddListener(OnClick);
            
            images = GetComponentsInChildren<UIImage>();
        }

        protected void OnDestroy()
        {
            button.onClick.RemoveListener(OnClick);
        }

        /// <summary>
        /// Reads as the inverse of button.interactable. The setter acts only when the state
        /// changes: images and button get the negated value, while the callout gets the GreyOut
        /// value itself, so the callout is interactable while the button is greyed out.
        /// </summary>
        public bool GreyOut
        {
            get { return !button.interactable; }
            set
            {
                bool barValue = !value;
                if (button.interactable != barValue)
                {
                    for (int i = 0; i < images.Length; i++)
                    {
                        images[i].Interactable = barValue;
                    }

                    button.interactable = barValue;

                    if (callOutComponent != null)
                    {
                        callOutComponent.Interactable = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when there is no callout. A negative value disables the callout and leaves its
        /// index unchanged.
        /// </summary>
        public int CalloutTextIndex
        {
            get
            {
                if (callOutComponent != null)
                {
                    return callOutComponent.Index;
                }
                return 0;
            }
            set
            {
                if (callOutComponent != null)
                {
                    if (value < 0)
                    {
                        callOutComponent.Interactable = false;
                    }
                    else
                    {
                        callOutComponent.Index = value;
                    }
                }
            }
        }

        protected void OnClick()
        {
            Clicked.Fire(buttonType);
        }
    }
}
