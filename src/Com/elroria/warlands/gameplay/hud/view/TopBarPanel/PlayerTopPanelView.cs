/*
 * Displays honor, happiness and VIP state in the top bar and forwards its three button callbacks
 * to event properties that the mediator assigns. Honor and happiness are write-only setters that
 * format straight into widgets. VIP level is cached so that an unchanged level skips rebuilding
 * the localized text. The VIP countdown is recomputed every frame from a stored start time and
 * duration, but the UI is touched only when the whole-second value changes.
 */
namespace com.elroria.warlands.gameplay.hud.view.TopBarPanel
{
	using System.Collections;
	using com.elroria.warlands.gameplay.happiness;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using com.elroria.warlands.uiWidgets;
	using com.elroria.warlands.utils;
	using Elroria.Core.Localization;
	using UnityEngine;
	using UnityEngine.UI;

	public class PlayerTopPanelView : APanelScreenView
	{
		/// <summary>
		/// Indices into the localized text component: entry 0 supplies the label text id used for
		/// {0}, and entry 1 is made the active text that combines {0} and {1}.
		/// </summary>
		private const int VipTextIndex = 0;
		private const int VipConcatIndex = 1;

		[SerializeField]
		private Text honorText;
		[SerializeField]
		private HappinessBarComponent happinessBar;
		[SerializeField]
		[Header("VIP")]
		private GameObject vipGlowGameObject;
		[SerializeField]
		private UILocalizeText vipLevelText;
		[SerializeField]
		private Text vipReaminingTimeText;

		public GenericEvent HappinessClicked { get; set; }
		public GenericEvent HonorClicked { get; set; }
		public GenericEvent VipClicked { get; set; }

		public int HonorLevel
		{
			set { honorText.text = Localize.Number(value, 0, LocalizeRoundOption.Round); }
		}

		/// <summary>
		/// Last whole-second remaining time written to the UI. It starts at -1 so the first
		/// computed value normally differs and triggers a refresh.
		/// </summary>
		private int vipDisplayedTime = -1;

		private int vipLevel;
		public int VipLevel
		{
			get { return vipLevel; }
			set
			{
				// Clamps to at least 1, so a level of 0 or below shows as 1. The equality check
				// comes after the clamp, and the field starts at 0, so the first assignment always
				// builds the text.
				value = Mathf.Max(1, value);
				if (vipLevel == value)
				{
					return;
				}

				vipLevel = value;

				vipLevelText.Index = VipConcatIndex;
				vipLevelText.Hashtable = new Hashtable {
						{"{0}", Localize.Text(vipLevelText.TextIds[VipTextIndex])},
						{"{1}", vipLevel},
					};
			}
		}

		private float vipTimeStamp;
		private int vipDuration;
		public void SetVipTime(float timestamp, int durationInSeconds)
		{
			vipTimeStamp = timestamp;
			vipDuration = durationInSeconds;
			UpdateRemainingVipTime();
		}

		private void UpdateRemainingVipTime()
		{
			// Example: timestamp 100, duration 3600 and real time 1000.4 give floor(2699.6) = 2699
			// seconds shown. A value of 0 or below hides both the countdown text and the glow.
			var remainingSeconds = Mathf.FloorToInt(vipTimeStamp + vipDuration - TimeUtil.RealTimeSinceStartup);
			if (remainingSeconds != vipDisplayedTime)
			{
				if (remainingSeconds > 0)
				{
					vipReaminingTimeText.text = Localize.Duration(remainingSeconds, LocalizeDurationOptions.Short);
					vipReaminingTimeText.gameObject.SetActive(true);
				}
				else
				{
					vipReaminingTimeText.gameObject.SetActive(false);
				}
				vipDisplayedTime = remainingSeconds;
				vipGlowGameObject.SetActive(vipDisplayedTime > 0);
			}

		}

		/// <summary>
		/// Runs each frame; the change check inside UpdateRemainingVipTime limits UI writes to
		/// about once per second.
		/// </summary>
		public override void Update()
		{
			base.Update();
			UpdateRemainingVipTime();
		}

		public float HappinessPercentage
		{
			set { happinessBar.SetHappiness(value); }
		}

		#region As Button Events

		/// <summary>
		/// Button callbacks fire the events the mediator assigns in OnOpen and nulls in OnClose.
		/// </summary>
		public void UI_OnHonorClicked()
		{
			HonorClicked.Fire();
		}

		public void UI_OnHappinessClicked()
		{
			HappinessClicked.Fire();
		}

		public void UI_OnVipClicked()
		{
			VipClicked.Fire();
		}

		#endregion
	}
}
