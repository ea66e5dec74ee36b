/*
 * Displays one production entry. SetUp copies a ProductionItemVO into the icon, text, progress bar
 * and countdown, and DoUpdate refreshes the bar and countdown from the entry's reader. SetUp must
 * run before DoUpdate or UI_SkipPressed, because both use reader and itemVO. A click on the skip
 * button raises SkipPressed with the entry's reader.
 */
using com.elroria.warlands.gameplay.hud.view.ProductionPanel.vos;
using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem.events;
using strange.extensions.pool.api;
using UnityEngine;
using UnityEngine.UI;
using Pool = strange.extensions.pool.impl.Pool;
using GGLocalize = Elroria.Core.Localization.Localize;

namespace com.elroria.warlands.gameplay.hud.view.ProductionPanel
{
	public class HUDProductionPanelItemComponent : MonoBehaviour
	{
		[SerializeField]
		private Image progressIcon;

		[SerializeField]
		private Button immediateProgressButton;

		[SerializeField]
		private Image skipIcon;

		[SerializeField]
		private Button skipButton;

		[SerializeField]
		private Slider progressBar;

		[SerializeField]
		private Text progressText;

		[SerializeField]
		private Text remaingTimeText;

		private IProgressTrackingVOReader reader;

		/// <summary>
		/// Latches true once the second skip icon is shown, so DoUpdate swaps the icon at most once
		/// and never switches it back.
		/// </summary>
		private bool isBelowSecondIcon;

		private ProductionItemVO itemVO;

		public event GenericEvent<IProgressTrackingVOReader> SkipPressed;

		public void SetUp(ProductionItemVO data)
		{
			reader = data.ModelReader;

			if (data.Icon != null)
			{
				progressIcon.sprite = data.Icon;
			}
			else
			{
				// Only hides the icon. A later SetUp with an icon assigns the sprite but does not
				// reactivate this object.
				progressIcon.gameObject.SetActive(false);
			}

			SetUpSkip(data);

			progressText.text = data.LocalizedText;
			progressBar.value = data.ModelReader.Progress;
			remaingTimeText.text = GGLocalize.Duration(reader.RemainingSeconds, Elroria.Core.Localization.LocalizeDurationOptions.Short);

			itemVO = data;
			gameObject.SetActive(true);
		}

		private void SetUpSkip(ProductionItemVO data)
		{
			// For example, with TimeForSkip2 at 300 and 120 seconds left, SkipIcon2 is shown and
			// alliance help is not offered even if it is allowed.
			if (reader.RemainingSeconds < data.TimeForSkip2)
			{
				isBelowSecondIcon = true;
				ChangeSkipIcon(data.SkipIcon2);
			}
			else
			{
				isBelowSecondIcon = false;
				if (data.IsAllianceHelpAllowed)
				{
					ChangeSkipIcon(data.AllianceHelpIcon);
				}
				else
				{
					ChangeSkipIcon(data.SkipIcon);
				}
			}
			skipButton.onClick.AddListener(UI_SkipPressed);
		}

		private void ChangeSkipIcon(Sprite icon)
		{
			// A null sprite hides the whole skip button rather than showing an empty image.
			if (icon != null)
			{
				skipButton.gameObject.SetActive(true);
				skipIcon.sprite = icon;
			}
			else
			{
				skipButton.gameObject.SetActive(false);
			}
		}


		protected void OnDestroy()
		{
			skipButton.onClick.RemoveListener(UI_SkipPressed);
		}

		public void DoUpdate()
		{
			progressBar.value = reader.Progress;
			remaingTimeText.text = GGLocalize.Duration(reader.RemainingSeconds, Elroria.Core.Localization.LocalizeDurationOptions.Short);
			if (!isBelowSecondIcon && reader.RemainingSeconds < itemVO.TimeForSkip2)
			{
				isBelowSecondIcon = true;
				ChangeSkipIcon(itemVO.SkipIcon2);
			}
		}

		public void UI_SkipPressed()
		{
			SkipPressed.Fire(itemVO.ModelReader);
		}
	}
}
