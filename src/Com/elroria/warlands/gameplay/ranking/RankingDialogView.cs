/*
 * Tabbed ranking dialog view whose points-event mode decides which tabs can be used and which text
 * the missing-player label shows.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.gameplay.ranking
{
	public class RankingDialogView : ATabbedDialogScreenView
	{
		[SerializeField]
		private UILocalizeText playerNotPresentLabel;

		[LocalizedString]
		[SerializeField]
		private string textForNoPointsInPointsEvent;

		private bool isPointsEvent;
		
		public RankingDialogView ()
		{

		}

		/// <summary>
		/// (Un)lock the Tabs for points/pointsEvent and enable/disable the Tabs for personal/alliance ranking.
		/// </summary>
		public bool IsPointsEventRanking
		{
			set
			{
				isPointsEvent = value;
				
				// Points-event mode enables tabs 2 and 3 and disables 0, 1 and 4; the normal mode
				// does the reverse.
				SetTabAccessibility(0,!isPointsEvent);
				SetTabAccessibility(1,!isPointsEvent);
				SetTabAccessibility(2,isPointsEvent);
				SetTabAccessibility(3,isPointsEvent);
				SetTabAccessibility(4,!isPointsEvent);

				// The label key changes only when entering points-event mode; leaving that mode
				// does not restore the earlier key.
				if(isPointsEvent)
				{
					playerNotPresentLabel.SetKey(textForNoPointsInPointsEvent , 0);
				}
			}
			get
			{
				return isPointsEvent;
			}
		}
	}
}
