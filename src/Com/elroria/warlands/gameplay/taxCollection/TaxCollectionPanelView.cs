/*
 * Shows the tax bubble over its target and counts time since the last collection in Update, but
 * only while the mediator allows collection. Past timeToShowBubble the bubble appears in the
 * collecting state, and past timeUntilFull it switches to full. TaxCollected restarts the count,
 * hides the bubble and flies a +coins indicator.
 */
using com.elroria.warlands.utils;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.taxCollection
{
	public class TaxCollectionPanelView : AObjectFollowingPanelView
	{
		[SerializeField] private TaxCollectionBubbleComponent collectionBubble;
		[SerializeField] private float timeToShowBubble;

		[Header("Collection Indicator"), SerializeField]
		private RectTransform indicatorRectTransform;

		[SerializeField] private Text indicatorTextField;
		[SerializeField] private float indicatorFlightTime;
		[SerializeField] private float indicatorMovementDelta;

		/// <summary>
		/// Seconds counted since the last collection; seeded by ResetTimer and advanced only while
		/// canShowButton is true.
		/// </summary>
		private float timer;
		private bool canShowButton;
		private bool isShowingButton;
		
		private float timeUntilFull;

		[SerializeField, Header("'Xml names for fetching buildings")]
		private string treasuryXmlName = "treasury";

		[SerializeField]
		private string[] houseXmlNames = new[] { "house", "townhouse" };

		public string TreasuryXmlName
		{
			get { return treasuryXmlName; }
		}

		public string[] HouseXmlNames
		{
			get { return houseXmlNames; }
		}

		public TaxCollectionBubbleComponent CollectButton
		{
			get { return collectionBubble; }
		}

		public void SetTimeUntilFull(float completionTime)
		{
			timeUntilFull = completionTime;
		}

		/// <summary>
		/// Clearing the flag freezes the timer but does not hide a bubble already shown.
		/// </summary>
		public void CanShowButton(bool canShow)
		{
			canShowButton = canShow;
		}

		public void ResetTimer(float elapsedTime = 0)
		{
			timer = elapsedTime;
		}

		public void TaxCollected(int coins, int timeDelta)
		{
			ResetTimer(0f);
			SetTimeUntilFull(timeDelta);
			AnimateIndicator(coins);
			ShowButton(false);
		}

		private void ShowButton(bool show)
		{
			isShowingButton = show;
			collectionBubble.gameObject.SetActive(show);
			// Resets the state to collecting on both show and hide, so a full bubble starts over
			// after a collection.
			collectionBubble.SetState(TaxCollectionState.Collecting);
		}

		public override void Update()
		{
			base.Update();

			if (canShowButton)
			{
				timer += Time.deltaTime;
				RefreshCollectButton();
			}
		}

		private void RefreshCollectButton()
		{
			// isShowingButton keeps the bubble from being re-activated every frame.
			if (timer > timeToShowBubble && !isShowingButton)
			{
				ShowButton(true);
			}

			if (timer > timeUntilFull)
			{
				if (CollectButton.State != TaxCollectionState.Full)
				{
					CollectButton.SetState(TaxCollectionState.Full);
				}
			}
		}

		private void AnimateIndicator(int coinAmount)
		{
			// Zero coins show no indicator.
			if (coinAmount == 0)
			{
				return;
			}
			
			indicatorTextField.text = "+" + coinAmount;
			indicatorRectTransform.gameObject.SetActive(true);

			// Tweens to the absolute Y of indicatorMovementDelta; the completion handler hides the
			// indicator and resets its position for the next collection.
			indicatorRectTransform.DOAnchorPosY(indicatorMovementDelta, indicatorFlightTime, false)
				.OnComplete(OnIndicatorAnimationComplete);
		}

		private void OnIndicatorAnimationComplete()
		{
			indicatorRectTransform.gameObject.SetActive(false);
			indicatorRectTransform.anchoredPosition = Vector2.zero;
		}
	}
}
