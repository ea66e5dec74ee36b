/*
 * Unity view for the shield-of-peace dialog, switching between a list layout with buy buttons and
 * a detail layout warning that protection is still active. Protection is stored as an end
 * timestamp, and Update recomputes the remaining time every frame. Each pass refreshes the time
 * label plus every buy button's buyable state and call-out text. The mediator supplies
 * SelectedKingdomType, IsPlayerDefending and CurrentProtectionTime, and receives clicks through
 * the two GenericEvent fields that the UI_ methods fire.
 */
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.attackWarning.component;
using com.elroria.warlands.gameplay.attackWarning.vo;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.components;
using com.elroria.warlands.gameplay.kingdoms.config;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.tools;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.extensionMethods;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
	public class ShieldOfPeaceDialogView : ADialogScreenView
	{
		/// <summary>
		/// Text-variant indices for localized text components. Values 0 and 1 repeat across pairs
		/// because each pair addresses a different component.
		/// </summary>
		private const int ShieldOfPeaceTextIndex = 0;
		private const int AttentionTextIndex     = 1;

		private const int RemainingTimeTextIndex = 0;
		private const int InactiveTextIndex      = 1;

		private const int BuyShieldTextIndex     = 0;
		private const int ConfirmPurchaseTextIndex = 1;
		
		private const int CallOutDurationTextIndex = 0;
		private const int CallOutAttackedTextIndex = 1;

		[SerializeField, Header("Title & Description")]
		private UILocalizeText titleText;
		
		[SerializeField]
		private UILocalizeText descriptionText;

		[SerializeField, Header("Protection Info")]
		private GameObject protectionInfoContainer;

		[SerializeField]
		private UILocalizeText timeRemaining;

		[SerializeField]
		private Button kingdomButton;

		[SerializeField]
		private Image kingdomIcon;

		[SerializeField]
		private GameObject kingdomDivide;

		[SerializeField]
		private Text kingdomName;
		
		[SerializeField, Header("Warning")]
		private GameObject warningContainer;
		
		[SerializeField]
		private UILocalizeText timeCurrent;
		
		[SerializeField]
		private UILocalizeText timeNew;

		[SerializeField]
		private GameObject warningButtonContainer;
		
		[SerializeField, Header("Shield List")]
		private GameObject shieldListContainer;
		
		[SerializeField]
		private Transform shieldList;

		[SerializeField]
		private BuyShieldOfPeaceItemComponent shieldOfPeaceItemComponentPrefab;

		[SerializeField, Header("Kingdoms")] 
		private KingdomsConfiguration kingdomConfiguration;
		
		[SerializeField]
		private KingdomIconType kingdomIconType;
		
		[SerializeField]
		private int showWarningThresholdSeconds = 30 * 60;

		private readonly List<BuyShieldOfPeaceItemComponent> buyShieldButtons = new List<BuyShieldOfPeaceItemComponent>();

		public GenericEvent ConfirmBuyClickedEvent;
		public GenericEvent OnKingdomButtonClickedEvent;
		/// <summary>
		/// Absolute end time on the RealTimeSinceStartup clock, so the shown remaining time counts
		/// down every frame without new input.
		/// </summary>
		private	float protectionTimeEndTimestamp;

		public bool IsPlayerDefending
		{
			get;
			set;
		}

		public KingdomType SelectedKingdomType;

		public Button KingdomButton
		{
			get { return kingdomButton; }
		}

		/// <summary>
		/// Non-null properties select the detail layout. Protection info and the shield list are
		/// hidden, the warning parts are shown, and title and description switch index. The prefab
		/// template is kept inactive so it never shows itself.
		/// </summary>
		public void Setup(ShieldOfPeaceDialogPropertiesVO properties)
		{
			var isDetailView = properties != null;
			protectionInfoContainer.SetActive(!isDetailView);
			shieldListContainer.gameObject.SetActive(!isDetailView);
			shieldOfPeaceItemComponentPrefab.gameObject.SetActive(false);

			titleText.Index = isDetailView ? AttentionTextIndex : ShieldOfPeaceTextIndex;
			descriptionText.Index = isDetailView ? InactiveTextIndex : RemainingTimeTextIndex;

			if (isDetailView)
			{
				SetNewProtectionTime(properties);
			}

			warningContainer.SetActive(isDetailView);
			warningButtonContainer.SetActive(isDetailView);
		}

		public float CurrentProtectionTime
		{
			set
			{
				// Converts a duration into an end timestamp. Example: 600 s set at time 100 gives
				// an end of 700, and at time 400 the label shows 300 s.
				protectionTimeEndTimestamp = TimeUtil.RealTimeSinceStartup + value;
				UpdateProtectionTime();
			}
		}

		public int ShowWarningThresholdSeconds
		{
			get { return showWarningThresholdSeconds; }
		}

		public void ClearShieldBuyButtons()
		{
			buyShieldButtons.Clear();
			shieldList.DestroyAllChildren();
		}

		public BuyShieldOfPeaceItemComponent AddShieldBuyButton(EventPackageXmlNodeVO shieldPackage)
		{
			// Clones are activated explicitly because Setup deactivates the template, and
			// SetParent with false keeps the prefab's local layout.
			var buyShield = Instantiate(shieldOfPeaceItemComponentPrefab);
			buyShield.Setup(shieldPackage);
			buyShield.transform.SetParent(shieldList, false);
			buyShield.gameObject.SetActive(true);
			buyShieldButtons.Add(buyShield);
			return buyShield;
		}

		public void UpdateKingdom(KingdomType kingdomType, bool hasMoreKingdoms)
		{
			kingdomButton.gameObject.SetActive(hasMoreKingdoms);
			kingdomDivide.SetActive(hasMoreKingdoms);

			// Limbo returns after the visibility update, leaving the previous icon and name in
			// place.
			if(kingdomType == KingdomType.Limbo)
			{
				return;
			}

			if (hasMoreKingdoms)
			{
				kingdomIcon.sprite = kingdomIconType.GetSprite(kingdomType);
			}
			// Kingdoms is indexed by the enum's integer value, so its order must match
			// KingdomType.
			var kingdomData = kingdomConfiguration.Kingdoms[(int) kingdomType];
			
			kingdomName.text = Localize.Text(kingdomData.KingdomTitleTextId);
		}

		private void Update()
		{
			UpdateProtectionTime();
		}

		private void UpdateProtectionTime()
		{
			var remaining = Mathf.Max(0, protectionTimeEndTimestamp - TimeUtil.RealTimeSinceStartup);
			// The visible container picks the label: timeRemaining in the list layout and
			// timeCurrent in the detail layout.
			var timeField = protectionInfoContainer.activeSelf ? timeRemaining : timeCurrent;

			// The detail label always shows a duration, even 0. The list label switches to the
			// inactive text once protection has run out.
			if (remaining > 0 || (timeField == timeCurrent))
			{
				timeField.Index = RemainingTimeTextIndex;
				timeField.Hashtable = new Hashtable { { "{TIME}", Localize.Duration(remaining, LocalizeDurationOptions.Short) } };
			}
			else
			{
				timeField.Index = InactiveTextIndex;
			}

			for (int i = 0; i < buyShieldButtons.Count; i++)
			{
				BuyShieldOfPeaceItemComponent buttonComponent = buyShieldButtons[i];
				// A package is buyable only if its duration exceeds the time left and no own
				// castle is defending. Example: with 600 s left, a 3600 s package is buyable and a
				// 300 s one is not.
				bool isBuyable  = buttonComponent.ProtectionDuration > remaining && !IsPlayerDefending;
				buttonComponent.IsBuyable = isBuyable;
				buttonComponent.CallOutTextID = IsPlayerDefending ? CallOutAttackedTextIndex : CallOutDurationTextIndex;
			}
		}

		private void SetNewProtectionTime(ShieldOfPeaceDialogPropertiesVO properties)
		{
			// Shows the package reward amount formatted as a duration, so PackageToBuy and its
			// reward must be set.
			timeNew.Hashtable = new Hashtable
			{
				{"{TIME}", Localize.Duration(properties.PackageToBuy.RewardXmlNodeVO.Amount, LocalizeDurationOptions.Short)},
			};
		}

		/// <summary>
		/// Button hooks that forward clicks to the mediator through the events it assigns in
		/// OnOpen.
		/// </summary>
		public void UI_ConfirmBuyClicked()
		{
			ConfirmBuyClickedEvent.Fire();
		}
		
		public void UI_KingdomButtonClicked()
		{
			OnKingdomButtonClickedEvent.Fire();
		}
	}
}
