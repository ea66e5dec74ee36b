/*
 * Shows the progress of the current building job in the build menu together with the buttons to
 * speed it up. SetData hides the widget when no tracking reader is given, otherwise resets fade
 * and position and copies the skip settings. Update then reads remaining seconds and progress from
 * the reader each frame, refreshing bar, time text and premium cost, and switches to the free skip
 * once time drops below the free threshold. At one second or less the bar is tweened to full and
 * FadeOut fades and slides the widget away before deactivating it. The two setters change skip
 * conditions and redraw the buttons immediately.
 */
using Elroria.Core.Localization;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.shared.formulas;
using com.elroria.warlands.uiWidgets;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

namespace com.elroria.warlands.buildings
{
	[RequireComponent(typeof(CanvasGroup))]
	public class BuildMenuProgressWidget : MonoBehaviour
	{
		[Header("Components")]
		[SerializeField]
		private Slider buildProgress;

		[SerializeField]
		private Text remaingSecondsText;

		[SerializeField]
		private Button freeSkipButton;

		[SerializeField]
		private Button premiumSkipButton;

		[SerializeField]
		private Button minuteSkipButton;

		[SerializeField]
		private Button allianceHelpButton;

		[SerializeField]
		private Text premiumSkipCostsText;

		[SerializeField]
		private UILocalizeText buildingNameAndLevelText;

		[SerializeField]
		private UILocalizeText buildingStatusText;

		[SerializeField]
		private UISpriteProviderComponent previewImage;

		[Header("Animation Settings")]
		[SerializeField]
		private float progressCompleteTime = 0.75f;

		[SerializeField]
		private Ease progressCompleteEaseEffect;

		[SerializeField]
		private float fadeOutTime = 1f;

		private bool isFadingOut;

		private float freeSkipTime;

		private bool isFreeSkip;

		private bool playerHasMinuteSkips;

		private bool isAllianceHelpAllowed;

		private IProgressTrackingVOReader buildProgressReader;

		private double hcSkipCosts;

		public void Awake()
		{
			this.previewImage.DestroyAfterLoad = false;
		}

		public void SetData(BuildMenuViewDataVO data, float yPosition)
		{
			if (data.TrackingVOReader == null)
			{
				base.gameObject.SetActive(false);
			}
			else
			{
				this.ResetFadeAndShow(yPosition);
				this.buildProgressReader = data.TrackingVOReader;
				this.freeSkipTime = data.FreeSkipTime;
				this.hcSkipCosts = data.HcBuildingSkipCosts;
				this.playerHasMinuteSkips = data.PlayerHasMinuteSkips;
				this.isAllianceHelpAllowed = data.IsAllianceHelpAllowed;
				// Decided once here and then only flipped to true in Update; for example, 200
				// seconds left with a 300 second threshold starts as a free skip.
				this.isFreeSkip = (this.buildProgressReader.RemainingSeconds < this.freeSkipTime);
				this.UpdateSkipButtons();
				this.CalcSkipCosts();
				this.buildingNameAndLevelText.Hashtable = new Hashtable
				{
					{
						"{LEVEL}",
						data.ProgressBuildingLevel
					},
					{
						"{BUILDINGNAME}",
						Localize.Text(data.ProgressBuildingTextID)
					}
				};
				this.SetProgressStatus(data.ProgressBuildingStatus);
				this.previewImage.Setup(data.ProgressBuildingImageID, true);
			}
		}

		public void SetPlayerHasMinuteSkips(bool playerHasMinuteSkips)
		{
			this.playerHasMinuteSkips = playerHasMinuteSkips;
			this.UpdateSkipButtons();
		}

		public void SetIsAllianceHelpAllowed(bool isAllianceHelpAllowed)
		{
			this.isAllianceHelpAllowed = isAllianceHelpAllowed;
			this.UpdateSkipButtons();
		}

		private void SetProgressStatus(BuildingStatus buildingStatus)
		{
			int index = 0;
			// Statuses not listed keep variant 0, the same text as a build in progress.
			switch (buildingStatus)
			{
			case BuildingStatus.BuildInProgress:
				index = 0;
				break;
			case BuildingStatus.UpgradeInProgress:
				index = 1;
				break;
			case BuildingStatus.RepairInProgress:
				index = 2;
				break;
			case BuildingStatus.DemolishInProgress:
				index = 3;
				break;
			}
			this.buildingStatusText.Index = index;
		}

		protected void Update()
		{
			if (this.buildProgressReader != null)
			{
				float remainingSeconds = this.buildProgressReader.RemainingSeconds;
				// The isFadingOut guard starts the completion tween once per SetData; the time
				// text is hidden because it would otherwise freeze at its last value.
				if (remainingSeconds <= 1f)
				{
					if (!this.isFadingOut)
					{
						this.isFadingOut = true;
						this.remaingSecondsText.gameObject.SetActive(false);
						this.buildProgress.DOValue(1f, this.progressCompleteTime, false).SetEase(this.progressCompleteEaseEffect).OnComplete(new TweenCallback(this.FadeOut));
					}
				}
				else
				{
					this.buildProgress.value = this.buildProgressReader.Progress;
					this.remaingSecondsText.text = Localize.Duration((double)remainingSeconds, LocalizeDurationOptions.Short);
					// Once free, the flag stays set until the next SetData; in the frame it flips
					// the cost is not recalculated.
					if (!this.isFreeSkip && remainingSeconds < this.freeSkipTime)
					{
						this.isFreeSkip = true;
						this.UpdateSkipButtons();
					}
					else
					{
						this.CalcSkipCosts();
					}
				}
			}
		}

		private void CalcSkipCosts()
		{
			// The premium cost comes from the shared formula using remaining seconds, the base
			// skip cost and the free threshold, shown as a whole number.
			this.premiumSkipCostsText.text = Localize.Number(XmlFormulaImpl.buildingsHcSkipCost(this.buildProgressReader.RemainingSeconds, this.hcSkipCosts, this.freeSkipTime), 0, LocalizeRoundOption.Round);
		}

		private void UpdateSkipButtons()
		{
			// Exactly one button is visible: free skip wins, then alliance help, then minute skip
			// if the player has any, otherwise premium skip.
			this.freeSkipButton.gameObject.SetActive(this.isFreeSkip);
			this.premiumSkipButton.gameObject.SetActive(!this.isFreeSkip && !this.playerHasMinuteSkips && !this.isAllianceHelpAllowed);
			this.minuteSkipButton.gameObject.SetActive(!this.isFreeSkip && this.playerHasMinuteSkips && !this.isAllianceHelpAllowed);
			this.allianceHelpButton.gameObject.SetActive(!this.isFreeSkip && this.isAllianceHelpAllowed);
		}

		private void FadeOut()
		{
			CanvasGroup canvasGroup = base.GetComponent<CanvasGroup>();
			// On completion the widget is deactivated; ResetFadeAndShow sets alpha back to 1 for
			// the next use.
			canvasGroup.DOFade(0f, this.fadeOutTime).SetAutoKill(false).OnComplete(delegate
			{
				base.gameObject.SetActive(false);
			});
			RectTransform rectTransform = canvasGroup.GetComponent<RectTransform>();
			// Slides down by its own height over the fade time, e.g. y -40 with height 120 ends at
			// -160.
			rectTransform.DOAnchorPosY(rectTransform.anchoredPosition.y - rectTransform.sizeDelta.y, this.fadeOutTime, false);
		}

		private void ResetFadeAndShow(float yPosition)
		{
			// Undoes FadeOut: clearing the flag lets a later completion trigger again, alpha
			// returns to 1 and the y position is set explicitly, replacing any slide offset.
			this.isFadingOut = false;
			this.remaingSecondsText.gameObject.SetActive(true);
			CanvasGroup component = base.GetComponent<CanvasGroup>();
			component.alpha = 1f;
			RectTransform rectTransform = base.transform as RectTransform;
			rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, yPosition);
			base.gameObject.SetActive(true);
		}
	}
}
