using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.uiSystem.events;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// One side's summary: a banner for the outcome, the main player's name and alliance, the
	/// soldiers that side brought and lost and, with a hospital, those wounded. The info button
	/// asks for the main player's info.
	/// </summary>
	public class BattleReportSummaryItemComponent : MonoBehaviour
	{
		public event GenericEvent<int> InfoClickedEvent;

		[SerializeField]
		private Image banner;
		[SerializeField]
		private Text playerNameText;
		[SerializeField]
		private Text allianceNameText;
		[SerializeField]
		private Text soldiersText;
		[SerializeField]
		private Text lostSoldiersText;
		[SerializeField]
		private Text woundedSoldiersText;

		private int mainPlayerId;

		/// <summary>
		/// Losses are drawn in the negative colour only on a side whose losses count as the
		/// reader's (showLossesAsNegative).
		/// </summary>
		public void SetUpValues(BattleReportTeamVO team, Sprite bannerSprite, Color defaultTextColor, Color negativeTextColor, bool hospitalIsBuilt, bool showLossesAsNegative)
		{
			banner.sprite = bannerSprite;
			mainPlayerId = team.MainPlayer != null ? team.MainPlayer.ID : 0;
			playerNameText.text = team.MainPlayer != null ? team.MainPlayer.Name : string.Empty;
			allianceNameText.text = team.AllianceName;

			int before = 0;
			int after = 0;
			int wounded = 0;
			for (int p = 0; p < team.Players.Count; p++)
			{
				for (int h = 0; h < team.Players[p].Heroes.Count; h++)
				{
					Count(team.Players[p].Heroes[h].Soldiers, ref before, ref after, ref wounded);
				}
			}
			if (team.Castle != null)
			{
				Count(team.Castle.Soldiers, ref before, ref after, ref wounded);
			}

			soldiersText.text = Localize.Number(before, 0, LocalizeRoundOption.Round);
			lostSoldiersText.text = Localize.Number(after - before, 0, LocalizeRoundOption.Round);
			lostSoldiersText.color = showLossesAsNegative && after < before ? negativeTextColor : defaultTextColor;
			woundedSoldiersText.text = Localize.Number(wounded, 0, LocalizeRoundOption.Round);
			woundedSoldiersText.gameObject.SetActive(hospitalIsBuilt);
		}

		private static void Count(System.Collections.Generic.List<BattleReportUnitVO> soldiers, ref int before, ref int after, ref int wounded)
		{
			if (soldiers == null)
			{
				return;
			}
			for (int i = 0; i < soldiers.Count; i++)
			{
				before += soldiers[i].PreAmount;
				after += soldiers[i].PostAmount;
				wounded += soldiers[i].WoundedAmount;
			}
		}

		public void UI_OnInfoClicked()
		{
			InfoClickedEvent.Fire(mainPlayerId);
		}
	}
}
