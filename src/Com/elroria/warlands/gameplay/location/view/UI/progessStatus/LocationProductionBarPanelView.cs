using com.elroria.warlands.utils;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.location.view.UI.progessStatus
{
	/// <summary>
	/// The bar over the castle's running construction: how far it has come and the time it still
	/// runs.
	/// </summary>
	public class LocationProductionBarPanelView : AObjectFollowingPanelView
	{
		[SerializeField]
		private Slider progressBar;

		[SerializeField]
		private Text remainingTimeText;

		public void SetProgress(float progress, float remainingSeconds)
		{
			progressBar.value = progress;
			remainingTimeText.text = Localize.Duration(remainingSeconds, LocalizeDurationOptions.Short);
		}
	}
}
