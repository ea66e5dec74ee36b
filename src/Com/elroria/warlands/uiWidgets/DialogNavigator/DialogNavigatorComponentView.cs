/*
 * Unity view for a dialog's navigation bar, holding the title, the gem count, an optional kingdom
 * switch button and a back button with a long-press progress bar. The UI_ methods are meant as
 * callbacks from the UI and mostly turn into events for the mediator. A short back click is the
 * exception: it goes straight to DialogView's CloseButtonClicked. DialogType chooses between the
 * normal and the alternative closable bar, and KingdomIconType chooses the sprite set for the
 * kingdom icon.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.uiWidgets.eventTrigger;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using strange.extensions.mediation.impl;
using Elroria.Core.Localization;


namespace com.elroria.warlands.uiWidgets.DialogNavigator
{
    [DisallowMultipleComponent]
    public class DialogNavigatorComponentView : View
    {
        /// <summary>
        /// The slider shows how long the back button has been held; Update copies the trigger's
        /// CurrentDuration into it every frame.
        /// </summary>
        [SerializeField] private Slider backButtonPressProgress;
        [SerializeField] private LongPressEventTrigger backButtonLongPressEventTrigger;

        [SerializeField] private Text titleText;
        [SerializeField] private Text titleTextClosableBar;
        [SerializeField] private Text hardCurrencyLabel;

        [SerializeField] private Button kingdomSwitchButton;
        [SerializeField] private Image kingdomSwitchImage;

        [SerializeField] private GameObject closableNavigationBar;
        [SerializeField] private GameObject closeButton;
        
        public event GenericEvent CloseButtonLongPressed;
		public event GenericEvent GemButtonClicked;
        public event GenericEvent KingdomButtonClicked;

		/// <summary>
		/// Assigned from outside; UI_OnSoftBackButtonClick uses it directly, so it has to be set
		/// before the back button can be clicked.
		/// </summary>
		public ADialogScreenView DialogView{ get; set;}

		public KingdomIconType KingdomIconType {get;set;}
		public DialogType DialogType {get; set;}

		/// <summary>
		/// DialogType is read only once here, so it must be set before Start; changing it later
		/// does not switch the bars.
		/// </summary>
		protected override void Start()
		{
			base.Start();
			// Both full-screen types use the alternative bar, and only the closable one also gets
			// a close button.
			if(DialogType == DialogType.FullScreenClosable || DialogType == DialogType.FullScreenTitleBar)
				ShowAlternativeNavigationBar();
		}

		/// <summary>
		/// Hides and zeroes the progress bar. Unity also calls a method named Reset when the
		/// component is reset in the editor.
		/// </summary>
		public void Reset()
		{
			UI_OnBackButtonExit();
		}
		
		/// <summary>
		/// The raw duration becomes the slider value, so the slider's min and max decide how far
		/// the bar fills.
		/// </summary>
		public void Update()
		{
			if(backButtonPressProgress != null && backButtonLongPressEventTrigger != null)
				backButtonPressProgress.value = backButtonLongPressEventTrigger.CurrentDuration;
		}

        /// <summary>
        /// Write-only. It chooses the title text with the same DialogType rule as Start, so the
        /// title lands on the bar that is visible. It does nothing when titleText is unassigned.
        /// </summary>
        public string Title
        {
            set
            {
				if(titleText != null)
				{
					if(DialogType == DialogType.FullScreenClosable || DialogType == DialogType.FullScreenTitleBar)
						titleTextClosableBar.text = value;
					else
                    	titleText.text = value;
				}
            }
        }

        public string HardCurrencyLabel
        {
            set
            {
				if(hardCurrencyLabel != null)
				{
		            hardCurrencyLabel.text = value;
				}
            }
		}
		
		/// <summary>
		/// The setter changes the active state only when it differs. The getter returns false if
		/// the button is missing, using Unity's object-to-bool check.
		/// </summary>
		public bool ShowKingdomButton
		{
			set
			{
				if(kingdomSwitchButton != null && kingdomSwitchButton.gameObject.activeSelf != value)
				{
					kingdomSwitchButton.gameObject.SetActive(value);
				}
			}
			get
			{
                return kingdomSwitchButton && kingdomSwitchButton.gameObject.activeSelf;
			}
		}

        /// <summary>
        /// A kingdom with no sprite in the set keeps the previous icon.
        /// </summary>
        public void UpdateKingdomIcon(KingdomType kingdomType)
        {
            if (ShowKingdomButton && kingdomSwitchImage != null)
            {
                Sprite targetSprite = KingdomIconType.GetSprite(kingdomType);
                if (kingdomSwitchImage && targetSprite)
                {
                    kingdomSwitchImage.sprite = targetSprite;
                }
            }

        }

        public void ShowAlternativeNavigationBar()
		{
			closeButton.SetActive(DialogType == DialogType.FullScreenClosable);
			closableNavigationBar.SetActive(true);
		}

        #region EVENT HANDLING

       

		 /// <summary>
		 /// Pointer exit hides the progress bar and sets it back to zero, so the next press starts
		 /// from empty.
		 /// </summary>
		 public void UI_OnBackButtonExit()
        {
            if(backButtonPressProgress != null && backButtonLongPressEventTrigger != null)
			{
				backButtonPressProgress.gameObject.SetActive(false);
            	backButtonPressProgress.value = 0f;
			}
        }

		/// <summary>
		/// Pointer down only makes the progress bar visible; Update fills it as the press goes on.
		/// </summary>
		public void UI_OnPointerDown()
        {
            if(backButtonPressProgress != null && backButtonLongPressEventTrigger != null)
			{
				backButtonPressProgress.gameObject.SetActive(true);
			}
        }

		public void UI_OnSoftBackButtonClick()
        {
            DialogView.CloseButtonClicked.Fire();
		}

        /// <summary>
        /// The long press goes to the mediator, which dispatches the signal that closes the dialog
        /// history.
        /// </summary>
        public void UI_OnLongSoftBackButtonPress()
        {
            CloseButtonLongPressed.Fire();
        }

		public void UI_OnGemButtonPress()
        {
            GemButtonClicked.Fire();
        }

        public void UI_OnKingdomButtonPress()
        {
            KingdomButtonClicked.Fire();
        }

        #endregion
    }
}
